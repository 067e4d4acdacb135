using System.Reflection;

namespace M6Configurator.Tests
{
    static class Controls
    {
        /// <summary>The form's control (or other field) of that name.</summary>
        public static T Get<T>(this Form1 form, string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }
}
