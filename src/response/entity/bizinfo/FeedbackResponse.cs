/*
 * Base reply plus one message string. ToString serializes the object to JSON, inherited members
 * included.
 */
using System;
using com.prisavik.bop.response.entity;
using Newtonsoft.Json;


namespace com.prisavik.bop.response.entity.bizinfo
{
   public class FeedbackResponse : BopBaseResponse
   {
        public String message { get; set; }
      public override string ToString()
      {
          return JsonConvert.SerializeObject(this);
      }
    }
}
