/*
 * Outcomes of an activation request, each pinned to an explicit number from zero to seven.
 */
namespace Galrono.Licensing.ServiceModel
{
    public enum ActivationStatus
    {
        SUCCESS = 0,
        BAD_MESSAGE_FORMAT = 1,
        BAD_ID = 2,
        ALREADY_ACTIVATED = 3,
        REFUSED = 4,
        EXPIRED = 5,
        PENDING = 6,
        ERROR = 7
    }
}
