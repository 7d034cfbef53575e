// A small working stand-in for the NLocalizer library, which no package registry here serves. It
// reads the translation files (<Language>.lng, lines of Class.member.Property=text) beside the
// program and puts their texts on a form's members and on static members by their names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NLocalizer
{
    /// <summary>
    /// The texts of one language, by the name of the member they go to.
    /// </summary>
    public class TranslationClasses : Dictionary<string, string>
    {
    }

    /// <summary>
    /// The languages by name. "Neutral" holds the texts as the code has them.
    /// </summary>
    public class Translation : IEnumerable<KeyValuePair<string, TranslationClasses>>
    {
        internal readonly Dictionary<string, TranslationClasses> Languages = new Dictionary<string, TranslationClasses> { { "Neutral", new TranslationClasses() } };

        public string CurrentLanguage { get; set; }

        public Translation(string folder)
        {
            foreach (var file in Directory.GetFiles(folder, "*.lng").OrderBy(file => file))
            {
                var texts = new TranslationClasses();
                foreach (var line in File.ReadAllLines(file).Where(line => line.Contains("=") && !line.StartsWith("#")))
                {
                    var separator = line.IndexOf('=');
                    texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1);
                }
                Languages[Path.GetFileNameWithoutExtension(file)] = texts;
            }
        }

        public bool Exists(string language)
        {
            return Languages.ContainsKey(language);
        }

        public IEnumerator<KeyValuePair<string, TranslationClasses>> GetEnumerator()
        {
            return Languages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Translator
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static readonly Translation Translation = new Translation(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// Puts the current language's texts on the form and on static members of its assembly. A
        /// text the language lacks goes back to its Neutral value, which is read from the member
        /// before any language first changes it.
        /// </summary>
        public static void Translate(Form form)
        {
            var neutral = Translation.Languages["Neutral"];
            foreach (var name in Translation.Languages.Values.SelectMany(texts => texts.Keys).Where(name => !neutral.ContainsKey(name)).ToList())
            {
                object target;
                var member = FindMember(form, name, out target);
                if (member != null)
                {
                    neutral[name] = (string)GetValue(member, target);
                }
            }
            TranslationClasses current;
            Translation.Languages.TryGetValue(Translation.CurrentLanguage ?? string.Empty, out current);
            foreach (var pair in neutral)
            {
                object target;
                string text;
                var member = FindMember(form, pair.Key, out target);
                var property = member as PropertyInfo;
                var value = current != null && current.TryGetValue(pair.Key, out text) ? text : pair.Value;
                if (property != null)
                {
                    property.SetValue(target, value, null);
                }
                else
                {
                    ((FieldInfo)member).SetValue(target, value);
                }
            }
        }

        /// <summary>
        /// The first part of the name is the form's class or a class of its assembly, the others
        /// its fields and properties down to the one that takes the text.
        /// </summary>
        private static MemberInfo FindMember(Form form, string name, out object target)
        {
            var parts = name.Split('.');
            target = parts[0] == form.GetType().Name ? form : null;
            var type = target != null ? form.GetType() : form.GetType().Assembly.GetTypes().FirstOrDefault(assemblyType => assemblyType.Name == parts[0]);
            MemberInfo member = null;
            for (var i = 1; i < parts.Length; i++)
            {
                if (i > 1)
                {
                    target = GetValue(member, target);
                    type = target?.GetType();
                }
                member = type?.GetMember(parts[i], MemberTypes.Field | MemberTypes.Property, Members).FirstOrDefault();
                if (member == null)
                {
                    return null;
                }
            }
            return member;
        }

        private static object GetValue(MemberInfo member, object target)
        {
            var property = member as PropertyInfo;
            return property != null ? property.GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }
    }
}
