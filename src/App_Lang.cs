using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a PSG (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: upload_hex(WaitForm) (MainForm.SyncAndHexUpload.cs), which reads the form's readers.
        /// </summary>
        public class App_Lang
        {
            public BinaryReader hexinput;
            public BinaryReader configinput;
            public BinaryReader setupinput;
            public BinaryReader psgexeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                main_form.hexinput = hexinput;
                main_form.configinput = configinput;
                main_form.setupinput = setupinput;
                main_form.psgexeinput = psgexeinput;
                success = main_form.upload_hex(wt);
            }
        }
    }
}
