/*
 * Return outcomes numbered zero to seven by declaration order, so reordering the members renumbers
 * them.
 */
namespace Galrono.Licensing.ServiceModel
{
    public enum ReturnStatus
    {
        SUCCESS,
        BAD_MESSAGE_FORMAT,
        NOT_FOUND,
        EXCEED_COUNT,
        REFUSED,
        EXPIRED,
        PENDING,
        ERROR
    }
}
