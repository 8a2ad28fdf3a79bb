using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a KC3C (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: Kc3cUpload.Upload (MainForm.UploadWorkers.cs).
        /// </summary>
        public class App_Lang_KC3C
        {
            public BinaryReader hexinput;
            public BinaryReader configinput;
            public BinaryReader kc3cexeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                Kc3cUpload upload = new Kc3cUpload { files = new Kc3cFiles { hexinput = hexinput, configinput = configinput, kc3cexeinput = kc3cexeinput }, owner = main_form, body = body, wt = wt };
                upload.Upload();
                success = upload.success;
            }
        }
    }
}
