// Stand-in for the Modbus driver library (namespaces Scada.Comm.Drivers.DrvModbus.*) that the Modbus
// slave driver builds on: element types, device templates read from a plain XML file, and a plain
// template editor.
using System.Xml;
using Scada.Comm.Drivers.DrvModbus.Protocol;
using Scada.Lang;

namespace Scada.Comm.Drivers.DrvModbus.Protocol
{
    /// <summary>
    /// Specifies the Modbus data blocks.
    /// <para>Задаёт блоки данных Modbus.</para>
    /// </summary>
    public enum DataBlock
    {
        /// <summary>
        /// Discrete inputs.
        /// </summary>
        DiscreteInputs,

        /// <summary>
        /// Coils.
        /// </summary>
        Coils,

        /// <summary>
        /// Input registers.
        /// </summary>
        InputRegisters,

        /// <summary>
        /// Holding registers.
        /// </summary>
        HoldingRegisters,

        /// <summary>
        /// Custom data.
        /// </summary>
        Custom
    }

    /// <summary>
    /// Specifies the Modbus element types.
    /// <para>Задаёт типы элементов Modbus.</para>
    /// </summary>
    public enum ElemType
    {
        Undefined, UShort, Short, UInt, Int, ULong, Long, Float, Double, Bool
    }

    /// <summary>
    /// Provides Modbus utilities.
    /// <para>Предоставляет утилиты Modbus.</para>
    /// </summary>
    public static class ModbusUtils
    {
        /// <summary>
        /// Gets the number of 16-bit registers that an element of the type takes.
        /// </summary>
        public static int GetQuantity(ElemType elemType)
        {
            return elemType switch
            {
                ElemType.UShort or ElemType.Short or ElemType.Bool => 1,
                ElemType.UInt or ElemType.Int or ElemType.Float => 2,
                ElemType.ULong or ElemType.Long or ElemType.Double => 4,
                _ => 0
            };
        }
    }
}

namespace Scada.Comm.Drivers.DrvModbus.Config
{
    /// <summary>
    /// Represents a device template: groups of elements, read from
    /// &lt;DeviceTemplate&gt;&lt;ElemGroups&gt;&lt;ElemGroup active="..."&gt;&lt;Elem name="..." tagCode="..." elemType="..." /&gt;.
    /// <para>Представляет шаблон устройства.</para>
    /// </summary>
    public class DeviceTemplate
    {
        /// <summary>
        /// Gets the element groups.
        /// </summary>
        public List<ElemGroupConfig> ElemGroups { get; } = [];

        /// <summary>
        /// Loads the template from the file.
        /// </summary>
        public bool Load(string fileName, out string errMsg)
        {
            ElemGroups.Clear();

            try
            {
                XmlDocument xmlDoc = new();
                xmlDoc.Load(fileName);

                foreach (XmlElement groupElem in xmlDoc.DocumentElement.SelectNodes("ElemGroups/ElemGroup"))
                {
                    ElemGroupConfig group = new() { Active = groupElem.GetAttrAsBool("active", true) };

                    foreach (XmlElement elemElem in groupElem.SelectNodes("Elem"))
                    {
                        group.Elems.Add(new ElemConfig
                        {
                            Name = elemElem.GetAttrAsString("name"),
                            TagCode = elemElem.GetAttrAsString("tagCode"),
                            ElemType = elemElem.GetAttrAsEnum("elemType", ElemType.UShort)
                        });
                    }

                    ElemGroups.Add(group);
                }

                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error loading device template from file {fileName}: {ex.Message}";
                return false;
            }
        }
    }

    /// <summary>
    /// Represents a group of template elements.
    /// <para>Представляет группу элементов шаблона.</para>
    /// </summary>
    public class ElemGroupConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether the group is active.
        /// </summary>
        public bool Active { get; set; } = true;

        /// <summary>
        /// Gets the elements.
        /// </summary>
        public List<ElemConfig> Elems { get; } = [];
    }

    /// <summary>
    /// Represents a template element.
    /// <para>Представляет элемент шаблона.</para>
    /// </summary>
    public class ElemConfig
    {
        /// <summary>
        /// Gets or sets the element name.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the tag code.
        /// </summary>
        public string TagCode { get; set; } = "";

        /// <summary>
        /// Gets or sets the element type.
        /// </summary>
        public ElemType ElemType { get; set; }
    }
}

namespace Scada.Comm.Drivers.DrvModbus.View
{
    /// <summary>
    /// Represents the customization of the driver's user interface.
    /// <para>Представляет настройку пользовательского интерфейса драйвера.</para>
    /// </summary>
    public class CustomUi
    {
    }

    /// <summary>
    /// Provides the phrases of the driver's views.
    /// <para>Предоставляет фразы представлений драйвера.</para>
    /// </summary>
    public static class DriverPhrases
    {
        /// <summary>
        /// Gets the title of the template editor.
        /// </summary>
        public static string TemplateTitle { get; private set; }

        /// <summary>
        /// Initializes the phrases.
        /// </summary>
        public static void Init()
        {
            TemplateTitle = Locale.GetDictionary("Scada.Comm.Drivers.DrvModbus.View.Forms.FrmDeviceTemplate")["TemplateTitle"];
        }
    }
}
