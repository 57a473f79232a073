/*
 * Declares empty subclasses of the shared infrastructure constant classes, so this module reaches
 * command, event topic, UI site and station title names through its own namespace.
 */
namespace MamClient2.UserStation.Constants
{
    public class CommandNames : MamClient2.Infrastructure.Interface.Constants.CommandNames
    {
    }

    public class EventTopicNames : MamClient2.Infrastructure.Interface.Constants.EventTopicNames
    {
    }

    public class UIExtensionSiteNames : MamClient2.Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
    }

    public class StationTitles : MamClient2.Infrastructure.Interface.Constants.StationTitles
    {
    }
}
