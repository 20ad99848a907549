/*
 * Links an invoice code and number to a task number, and ToString returns the three strings as
 * JSON.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input.node
{
   public class ResponseTaskNode
    {
       public String invoiceCode { get; set; }
        public String invoiceNumber { get; set; }
        public String  taskNo { get; set; }
        public override string ToString()
       {
           return JsonConvert.SerializeObject(this);
       }
    }
}
