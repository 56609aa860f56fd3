using Scada.Comm.Drivers.DrvModbus.View;
using Scada.Comm.Drivers.DrvModbus.View.Forms;
using Scada.Forms;

namespace Scada.Comm.Drivers.DrvModbusSlave.View;

/// <summary>
/// Provides user interface utilities.
/// <para>Предоставляет утилиты пользовательского интерфейса.</para>
/// </summary>
internal static class UiUtils
{
    /// <summary>
    /// Edits the specified device template.
    /// </summary>
    public static void EditDeviceTemplate(AppDirs appDirs, TextBox txtTemplate)
    {
        // A blank text box opens the editor with no file. Otherwise the stored short name is
        // joined to the configuration directory.
        string fileName = string.IsNullOrWhiteSpace(txtTemplate.Text) ? "" :
            Path.Combine(appDirs.ConfigDir, txtTemplate.Text);

        FrmDeviceTemplate frmDeviceTemplate = new(appDirs, new CustomUi())
        {
            FileName = fileName
        };

        frmDeviceTemplate.ShowDialog();
        fileName = frmDeviceTemplate.FileName;

        // An empty file name after the dialog clears the template.
        if (string.IsNullOrEmpty(fileName))
        {
            txtTemplate.Text = "";
        }
        else if (ValidateTemplatePath(appDirs, fileName, out string shortFileName))
        {
            txtTemplate.Text = shortFileName;
        }
    }

    /// <summary>
    /// Validates the device template path and converts it to the short path.
    /// </summary>
    public static bool ValidateTemplatePath(AppDirs appDirs, 
        string fileName, out string shortFileName)
    {
        // The short name is whatever follows the directory's length. For example, a 7-character
        // directory drops the first 7 characters of the file name.
        if (fileName.StartsWith(appDirs.ConfigDir))
        {
            shortFileName = fileName[appDirs.ConfigDir.Length..];
            return true;
        }
        else
        {
            // The caller leaves the template text box unchanged when this check fails.
            ScadaUiUtils.ShowError(DriverPhrases.ConfigDirRequired, appDirs.ConfigDir);
            shortFileName = "";
            return false;
        }
    }
}
