namespace Dashboard_Professional
{
    /// <summary>
    /// One calibration as stored in caltable (calibuid, calid, calibdate, maxpress ... rtdoffset).
    /// </summary>
    public struct calib
    {
        public int CalibUID;
        public string CalID;
        public string CalibDate;
        public int MaxPress;
        public double MinPress;
        public int MaxTemp;
        public int MinTemp;
        public double PressOffset;
        public double TempOffset;
        public double PCOffset;
        public double TCOffset;
        public double PressScal;
        public double TempScal;
        public int RTDOffset;
    }
}
