namespace Dashboard_Professional
{
    /// <summary>
    /// Passed to a dataset worker: the job to work on (juid) and what it hands back (ret).
    /// </summary>
    public class Param_Calc
    {
        public string juid;
        public object ret;
    }
}
