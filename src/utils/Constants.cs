using System;

namespace com.prisavik.bop.utils
{
    /// <summary>
    /// Reply formats the gateway serves, sent as the format parameter.
    /// </summary>
    public class Constants
    {
        public const String FORMAT_JSON = "json";
        public const String FORMAT_XML = "xml";
    }
}
