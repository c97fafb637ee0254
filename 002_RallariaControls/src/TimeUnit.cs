/*
 * Pairs a boolean flag with a unit string; the constructor sets both together, and plain
 * properties let either be changed afterwards.
 */
namespace Rallaria.Controls
{
    public class TimeUnit
    {
        #region Properties
        private bool _IsSecond;
        public bool IsSecond
        {
            get { return _IsSecond; }
            set { _IsSecond = value; }
        }

        private string _Unit;
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Both arguments are stored without checks, so a null or empty unit is kept exactly as
        /// given.
        /// </summary>
        public TimeUnit(bool isSec, string unit)
        {
            IsSecond = isSec;
            Unit = unit;
        }
        #endregion
    }
}
