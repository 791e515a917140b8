/*
 * Numbered node kinds that start at one, so zero matches no member.
 */
namespace MobileAdminComponentTest
{
    public enum TreeNodeEnum
    {
        WindowService = 1,
        HubSignalR = 2,
        SelfHostedSignalR = 3
    }
}
