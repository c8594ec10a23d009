using System;
using BranoRo;

namespace VelvoNix
{
    /// <summary>
    /// The base's replies during a firmware upgrade, written by UpdateValues and read by the
    /// upgrade thread once its wait ends.
    /// </summary>
    class FirmwareStatus
    {
        public bool IsBaseReadyToUpgrade;
        public UInt16 PC_PATCH_RES_BlockId;
        public BOOL PC_PATCH_RES_Result;
        public BOOL PC_PATCH_FINISH_IND_Result;

        /// <summary>
        /// Clears every result before a request, so a wait that times out reads as a refusal.
        /// </summary>
        public void Reset()
        {
            IsBaseReadyToUpgrade = false;
            PC_PATCH_RES_BlockId = 0;
            PC_PATCH_RES_Result = BOOL.CMW_FALSE;
            PC_PATCH_FINISH_IND_Result = BOOL.CMW_FALSE;
        }
    }
}
