/*
 * Choices for how HTTP post data is supplied and how cookies and response bodies are returned.
 */
namespace Core.Net.Http
{
    using System;

    public enum PostDataType
    {
        String,
        Byte,
        FilePath
    }
}

namespace Core.Net.Http
{
    using System;

    public enum ResultCookieType
    {
        String,
        CookieCollection
    }
}

namespace Core.Net.Http
{
    using System;

    public enum ResultType
    {
        String,
        Byte
    }
}
