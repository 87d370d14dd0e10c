/*
 * Header categories use power-of-two values, and All is 1+2+4+8+16, which is 31.
 */
namespace GARRIVAN.LMBRAPI.Tls;

internal enum HttpHeaderType : byte
{
    None = 0,
    General = 1,
    Request = 2,
    Response = 4,
    Content = 8,
    Custom = 16,
    All = 31
}
