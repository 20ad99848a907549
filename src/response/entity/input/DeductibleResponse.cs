/*
 * BaseResponse plus a list of ResponseTaskNode entries, each tying an invoice to a task number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using com.prisavik.bop.response.entity.input.node;
using System.Xml.Serialization;

namespace com.prisavik.bop.response.entity.input
{
    public class DeductibleResponse : BaseResponse
    {
        /// <summary>
        /// Items are taskList elements inside an outer taskList element.
        /// </summary>
        [XmlArrayItem("taskList")]
        public List<ResponseTaskNode> taskList { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
