using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a KC3B (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: Kc3bUpload.Upload (MainForm.UploadWorkers.cs).
        /// </summary>
        public class App_Lang_KC3B
        {
            public BinaryReader hexinput;
            public BinaryReader configinput;
            public BinaryReader kc3bexeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                Kc3bUpload upload = new Kc3bUpload { files = new Kc3bFiles { hexinput = hexinput, configinput = configinput, kc3bexeinput = kc3bexeinput }, owner = main_form, body = body, wt = wt };
                upload.Upload();
                success = upload.success;
            }
        }
    }
}
