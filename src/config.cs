/*
 * A plain data record for one configuration row, with no logic of its own; being a struct, each
 * assignment copies every field, and a default instance holds zeros, null strings and
 * DateTime.MinValue.
 */
using System;

namespace Dashboard_Professional
{
    /// <summary>
    /// One gauge configuration as stored in configtable (configuid, gaugesn, selectedhw ... resets).
    /// </summary>
    public struct config
    {
        public int ConfigUID;
        public string GaugeSN;
        public string SelectedHW;
        public string FirmRev;
        public string TimeTrig;
        public int Fixed_rate;
        public int PressTrig_start;
        public int PressTrig_stop;
        public int CreateJob;
        public int BattMax;
        public int BattCur;
        public float PressCur;
        public float TempCur;
        public float RTDCur;
        public int Logging;
        public DateTime TimeCur;
        public long TotalSamps;
        public long Resets;
    }
}
