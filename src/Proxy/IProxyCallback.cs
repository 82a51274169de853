/*
 * Defines the calls the service makes back to a connected client. All of them are one-way, so the
 * service sends each one without waiting for the client, and no result or fault comes back to it.
 */
using System.ServiceModel;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Proxy
{
    public interface IProxyCallback
    {
        [OperationContract(IsOneWay = true)]
        void CallbackNotification(RuleData ruleData);

        [OperationContract(IsOneWay = true)]
        void CallbackUpdate();

        [OperationContract(IsOneWay = true)]
        void CallbackFirewallSettingsChanged(Profile profile);

        [OperationContract(IsOneWay = true)]
        void CallbackSendUpdates();
    }
}
