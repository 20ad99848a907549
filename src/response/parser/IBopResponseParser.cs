/*
 * Parsers turn a raw response string for a named API into a typed result.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;

namespace com.prisavik.bop.response.parser
{
    interface IBopResponseParser<T>
    {
        T parse(String rsp, String api);
    }
}
