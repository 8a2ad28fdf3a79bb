using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a KC3 (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: Kc3Upload.Upload (MainForm.UploadWorkers.cs).
        /// </summary>
        public class App_Lang_KC3
        {
            public BinaryReader hexinput;
            public BinaryReader configinput;
            public BinaryReader kc3exeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                Kc3Upload upload = new Kc3Upload { files = new Kc3Files { hexinput = hexinput, configinput = configinput, kc3exeinput = kc3exeinput }, owner = main_form, body = body, wt = wt };
                upload.Upload();
                success = upload.success;
            }
        }
    }
}
