using Microsoft.Win32;

namespace Right_Click_Editor.Tests
{
    /// <summary>
    /// The registry a test starts on: a .txt key whose ProgID has the verbs open and print (print
    /// with an Extended value) and two context menu handlers, a named key whose default value is a
    /// braced GUID and a key named by a GUID, each GUID with a CLSID key, one of whose
    /// InprocServer32 files is missing.
    /// </summary>
    static class TestKeys
    {
        public const string Named = "{11111111-aaaa-1111-1111-111111111111}";

        public const string Guid = "{22222222-bbbb-2222-2222-222222222222}";

        public static void Write()
        {
            Set(".txt", null, "txtfile");
            Set("txtfile", null, "Text Document");
            Set(@"txtfile\shell\open", null, "Open");
            Set(@"txtfile\shell\open\command", null, "\"/bin/sh\" \"%1\"");
            Set(@"txtfile\shell\print", null, "Print", "Extended", "");
            Set(@"txtfile\shell\print\command", null, "/usr/bin/lp -d office %1");
            Set(@"txtfile\shellex\ContextMenuHandlers\MyHandler", null, Named);
            Set(@"txtfile\shellex\ContextMenuHandlers\" + Guid, "Flags", "1");
            Set(@"CLSID\" + Named, null, "My Handler");
            Set(@"CLSID\" + Named + @"\InprocServer32", null, typeof(object).Assembly.Location);
            Set(@"CLSID\" + Guid, null, "Missing Handler");
            Set(@"CLSID\" + Guid + @"\InprocServer32", null, "/nowhere/handler.dll");
        }

        public static void Set(string path, params string[] namesAndValues)
        {
            using (var key = Registry.ClassesRoot.CreateSubKey(path))
            {
                for (var i = 0; i < namesAndValues.Length; i += 2)
                {
                    key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
                }
            }
        }

        public static object Get(string path, string name = null)
        {
            using (var key = Registry.ClassesRoot.OpenSubKey(path))
            {
                return key?.GetValue(name);
            }
        }
    }
}
