/*
 * Carries one fpid string, and ToString returns it as a JSON object through Json.NET.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class Data
    {
        public String fpid { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
