/*
 * Message holder for Result<T>: either an error code with its message, or a success message.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class ResultMsg
    {
      public String errorCode { get; set; }
      public String errorMessage { get; set; }
      public String successMessage { get; set; }

      /// <summary>
      /// successMessage stays null.
      /// </summary>
      public ResultMsg(String errorCode, String errorMessage)
      {
        this.errorCode = errorCode;
        this.errorMessage = errorMessage;
      }

      /// <summary>
      /// errorCode and errorMessage stay null, and Json.NET writes them out as null.
      /// </summary>
      public ResultMsg(String successMessage)
      {
        this.successMessage = successMessage;
      }
      public override string ToString()
      {
          return JsonConvert.SerializeObject(this);
      }
    }
}
