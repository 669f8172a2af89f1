namespace SOLDAFEN.AndroidApp
{
    /// <summary>List positions of the legal screen; position 0 is the section separator.</summary>
    public enum LegalListItem { Corporate = 1, Privacy, Term }

    /// <summary>Row ids of the system information list (ListViewItemsId.SystemInfoScreen).</summary>
    public enum ListItemId { listViewItemId19 = 19, listViewItemId20, listViewItemId21, listViewItemId23 = 23, listViewItemId24 }

    /// <summary>Where the user went to recover a lost Bluetooth link.</summary>
    public enum EnumBTDisconnectRecover { None, AdvancedSettings, SettingsScreen, ApplicationScreen }
}

// Namespaces that app files import without using a name from them.
namespace SOLDAFEN.Services { }
namespace AslCore { }
namespace SOLDAFEN.AndroidApp.ActivityFlow { }
namespace belrorix.Droid.CustomUI { }
