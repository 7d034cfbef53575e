/*
 * Holds the texts shown from code as static properties with English defaults; each setter lets
 * another language's text replace a default at run time, and any text not replaced stays in
 * English. Nothing here falls back to the default, so setting a property to null leaves it null.
 */
namespace Right_Click_Editor
{
    /// <summary>
    /// The texts that FormMain shows from code. The translator sets them for the chosen language.
    /// </summary>
    public static class Messages
    {
        public static string ApplicationTitleNormal { get; set; } = "Right Click Editor";

        public static string ApplicationTitleShellExtensions { get; set; } = "Right Click Editor - Shell Extensions";

        public static string SwitchShellExtensions { get; set; } = "Switch to Shell Extensions";

        public static string SwitchMenuCommands { get; set; } = "Switch to Menu Commands";

        public static string LoadingMessage { get; set; } = "Loading";

        public static string GroupTaskText { get; set; } = "Remove these items";

        public static string RemoveItemsMessage { get; set; } = "Do you want to remove these items from the registry?";

        public static string RemoveItemsCaption { get; set; } = "Remove items";

        public static string ExportRegistryMessage { get; set; } = "Exporting registry keys";

        public static string CustomizeThisMenu { get; set; } = "Customize this Menu";

        public static string InstallCustomizeThisMenu { get; set; } = "Install Customize this Menu";

        public static string RemoveCustomizeThisMenu { get; set; } = "Remove Customize this Menu";
    }
}
