/*
 * Pairs an adjustment type id with its name, as exposed through AdjustmentDATA.theAdjusmentType.
 * Both properties are plain get/set and default to 0 and null.
 */
namespace WebService1.DATA
{
    public class AdjustmentTypeDATA
    {
        #region Fields

        private int _AdjustmentTypeId;
        private string _AdjustmentTypeName;

        #endregion
        #region Properties

        public int AdjustmentTypeId
        {
            get
            {
                return _AdjustmentTypeId;
            }
            set
            {
                _AdjustmentTypeId = value;
            }
        }

        public string AdjustmentTypeName
        {
            get
            {
                return _AdjustmentTypeName;
            }
            set
            {
                _AdjustmentTypeName = value;
            }
        }
        #endregion
    }
}
