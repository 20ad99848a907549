/*
 * Requests expose the API name used as the method parameter; upload requests also supply file
 * items keyed by string.
 */
using com.prisavik.bop.utils;
using System;
using System.Collections.Generic;

namespace com.prisavik.bop.request
{
    public interface IBopRequest
    {
        string apiName { get;}
    }

    public interface IBopUploadRequest:IBopRequest
    {
        Dictionary<String, FileItem> getFileParams();
    }

}
