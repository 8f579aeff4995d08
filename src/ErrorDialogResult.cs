/*
 * Choices an error dialog can return, and the dialog interface, in which only the
 * connection-timeout dialog returns the user's choice.
 */
namespace Galrono.Licensing.ServiceModel
{
    public enum ErrorDialogResult
    {
        RETRY,
        EMAIL,
        CANCEL
    }

    public interface IErrorDialog
    {
        void BuildServerError(ActivationStatus ar);
        void BuildServerError(ReturnStatus ar);

        void BuildProxyConnectionError();

        ErrorDialogResult BuildServerConnectionTimeOut();
    }
}
