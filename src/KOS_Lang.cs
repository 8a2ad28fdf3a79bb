using System.IO;

namespace Dashboard_Professional
{
    public partial class MainForm
    {
        /// <summary>
        /// One firmware upload to a KOS (upload_hex): the open files, the report body, the wait form and
        /// the result. drawload is the worker: KosUpload.UploadKosFiles (MainForm.UploadWorkers.cs).
        /// </summary>
        public class KOS_Lang
        {
            public BinaryReader hexinput;
            public BinaryReader configinput;
            public BinaryReader kosexeinput;
            public MainForm main_form;
            public bool success;
            public string body;
            public WaitForm wt;

            public void drawload()
            {
                KosUpload upload = new KosUpload { owner = main_form, files = this, body = body, wt = wt };
                upload.UploadKosFiles();
                success = upload.success;
            }
        }
    }
}
