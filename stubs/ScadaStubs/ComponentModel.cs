// Stand-in for the host's component model (namespace Scada.ComponentModel): attributes that the
// property grid shows in the current language.
using System.ComponentModel;
using System.Globalization;
using Scada.Lang;

namespace Scada.ComponentModel
{
    /// <summary>
    /// Specifies the display name of a property, translated by AttrTranslator.
    /// <para>Задаёт отображаемое имя свойства, переводимое AttrTranslator.</para>
    /// </summary>
    public class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DisplayNameAttribute() : base() { }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DisplayNameAttribute(string displayName) : base(displayName) { }
    }

    /// <summary>
    /// Specifies the category of a property, translated by AttrTranslator.
    /// <para>Задаёт категорию свойства, переводимую AttrTranslator.</para>
    /// </summary>
    public class CategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CategoryAttribute() : base() { }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CategoryAttribute(string category) : base(category) { }
    }

    /// <summary>
    /// Specifies the description of a property or an enumeration value, translated by AttrTranslator.
    /// <para>Задаёт описание свойства или значения перечисления, переводимое AttrTranslator.</para>
    /// </summary>
    public class DescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DescriptionAttribute() : base() { }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DescriptionAttribute(string description) : base(description) { }
    }

    /// <summary>
    /// Converts booleans for the property grid.
    /// <para>Преобразует логические значения для сетки свойств.</para>
    /// </summary>
    public class BooleanConverter : System.ComponentModel.BooleanConverter
    {
    }

    /// <summary>
    /// Converts enumeration values to their texts: translated, else the description, else the name.
    /// <para>Преобразует значения перечисления в их тексты.</para>
    /// </summary>
    public class EnumConverter(Type type) : System.ComponentModel.EnumConverter(type)
    {
        /// <summary>
        /// Gets the text of the enumeration value.
        /// </summary>
        private string GetText(object value)
        {
            string name = Enum.GetName(EnumType, value);
            return name == null ? value.ToString() :
                AttrTranslator.GetPhrase(EnumType, name) ??
                EnumType.GetField(name).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)
                    .Cast<System.ComponentModel.DescriptionAttribute>().FirstOrDefault()?.Description ?? name;
        }

        /// <summary>
        /// Converts the value to the text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value != null && value.GetType() == EnumType ?
                GetText(value) : base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Converts the text to the value.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                foreach (object enumValue in Enum.GetValues(EnumType))
                {
                    if (GetText(enumValue) == text)
                        return enumValue;
                }
            }

            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Translates the display names, categories and descriptions of a type's properties, and the texts
    /// of an enumeration's values, from the dictionary named after the type.
    /// <para>Переводит атрибуты свойств типа и тексты значений перечисления по словарю типа.</para>
    /// </summary>
    public static class AttrTranslator
    {
        private static readonly Dictionary<Type, LocaleDict> dictionaries = [];

        /// <summary>
        /// Gets the translated phrase of the type, or null if there is none.
        /// </summary>
        internal static string GetPhrase(Type type, string key)
        {
            return dictionaries.TryGetValue(type, out LocaleDict dict) &&
                dict.Phrases.TryGetValue(key, out string phrase) ? phrase : null;
        }

        /// <summary>
        /// Translates the type. Phrase keys: PROPERTY.DisplayName, PROPERTY.Category,
        /// PROPERTY.Description, and the enumeration value names.
        /// </summary>
        public static void Translate(Type type)
        {
            ArgumentNullException.ThrowIfNull(type, nameof(type));

            if (!dictionaries.ContainsKey(type) && !type.IsEnum)
                TypeDescriptor.AddProvider(new TranslatingProvider(TypeDescriptor.GetProvider(type), type), type);

            dictionaries[type] = Locale.GetDictionary(type.FullName);
        }

        /// <summary>
        /// Gives the type's properties with translated texts.
        /// </summary>
        private class TranslatingProvider(TypeDescriptionProvider parent, Type type) : TypeDescriptionProvider(parent)
        {
            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new TranslatingDescriptor(base.GetTypeDescriptor(objectType, instance), type);
            }
        }

        /// <summary>
        /// Describes the type with translated properties.
        /// </summary>
        private class TranslatingDescriptor(ICustomTypeDescriptor parent, Type type) : CustomTypeDescriptor(parent)
        {
            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                    .Select(pd => new TranslatedProperty(pd, type)).ToArray());
            }
        }

        /// <summary>
        /// Represents a property with translated texts.
        /// </summary>
        private class TranslatedProperty(PropertyDescriptor pd, Type type) : PropertyDescriptor(pd)
        {
            public override string DisplayName => GetPhrase(type, Name + ".DisplayName") ?? pd.DisplayName;
            public override string Category => GetPhrase(type, Name + ".Category") ?? pd.Category;
            public override string Description => GetPhrase(type, Name + ".Description") ?? pd.Description;
            public override Type ComponentType => pd.ComponentType;
            public override bool IsReadOnly => pd.IsReadOnly;
            public override Type PropertyType => pd.PropertyType;
            public override bool CanResetValue(object component) => pd.CanResetValue(component);
            public override object GetValue(object component) => pd.GetValue(component);
            public override void ResetValue(object component) => pd.ResetValue(component);
            public override void SetValue(object component, object value) => pd.SetValue(component, value);
            public override bool ShouldSerializeValue(object component) => pd.ShouldSerializeValue(component);
        }
    }
}
