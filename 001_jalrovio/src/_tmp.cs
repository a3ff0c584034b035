namespace App.Modbus{} namespace App.Settings2{} namespace App.Encoding{} namespace App.About{} namespace Modbus.Device{} namespace Modbus.Data{} namespace ProjectModel{}
namespace jalrovio { public class FormCode : System.Windows.Forms.Form {} }
