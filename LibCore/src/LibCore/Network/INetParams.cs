/*
 * Declares the request method choice and the getters for a request's scheme, host, port and
 * content type.
 */
namespace LibCore.Network
{
    public enum Method
    {
        GET,
        POST
    }

    public interface INetParams
    {
        string GetHostScheme();
        string GetHost();
        string GetHostPort();
        string GetContentType();
    }
}
