namespace Right_Click_Editor
{
    /// <summary>
    /// A row of the list: a menu command or a shell extension, read from one registry key.
    /// </summary>
    public interface ICommand
    {
        FileType FileType { get; }

        string RegistryPath { get; }

        /// <summary>
        /// Deletes the key with its subkeys. Returns false when the registry refuses.
        /// </summary>
        bool Remove();
    }
}
