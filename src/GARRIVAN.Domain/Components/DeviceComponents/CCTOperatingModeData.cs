/*
 * Wraps one load operating mode row with CCT fade settings. Each property reads straight from the
 * row, and each setter returns early on an unchanged value or else writes the row and raises a
 * property-changed notification. Fade time and fade rate are linked, because setting certain rates
 * also sets the row's UseCCTFadeTime flag.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents
{
    using static Repository.DLMdb;

    public class CCTOperatingModeData : OperatingModeData
    {

        private readonly LoadOperatingModeRow loadOperatingModeRow;

        /// <summary>
        /// The same row is also passed to the base class, so both levels read and write one shared
        /// row.
        /// </summary>
        internal CCTOperatingModeData(Project project, LoadOperatingModeRow loadOperatingModeRow) : base(project, loadOperatingModeRow)
        {
            this.loadOperatingModeRow = loadOperatingModeRow;
        }

        public ushort CCTFadeTime
        {
            get => this.loadOperatingModeRow.CCTFadeTime;
            set
            {
                if (this.loadOperatingModeRow.CCTFadeTime == value)
                {
                    return;
                }

                // Values under 60 are always kept, and larger ones only while the inherited
                // FadeTime is below 255; otherwise 0 is stored. For example, 90 with FadeTime 255
                // stores 0, but with FadeTime 10 stores 90.
                if (value < 60)
                {
                    this.loadOperatingModeRow.CCTFadeTime = value;
                }
                else if (this.FadeTime < 255)
                {
                    this.loadOperatingModeRow.CCTFadeTime = value;
                }
                else
                {
                    this.loadOperatingModeRow.CCTFadeTime = 0;
                }

                // Raised even when 0 was stored instead of the requested value.
                this.NotifyPropertyChanged(nameof(this.CCTFadeTime));
            }
        }

        public bool UseCCTFadeTime
        {
            get => this.loadOperatingModeRow.UseCCTFadeTime;

            set
            {
                if (this.loadOperatingModeRow.UseCCTFadeTime == value)
                {
                    return;
                }
                this.loadOperatingModeRow.UseCCTFadeTime = value;
                this.NotifyPropertyChanged(nameof(this.UseCCTFadeTime));
            }
        }

        public byte CCTFadeRate
        {
            get => this.loadOperatingModeRow.CCTFadeRate;
            set
            {
                if (this.loadOperatingModeRow.CCTFadeRate == value)
                {
                    return;
                }

                // Rates 0 to 100 are stored and clear UseCCTFadeTime; 101 stores no rate and
                // switches to fade-time mode instead; anything above 101 falls back to 50.
                if (value < 101)
                {
                    this.loadOperatingModeRow.UseCCTFadeTime = false;
                    this.loadOperatingModeRow.CCTFadeRate = value;
                }
                else if (101 == value)
                {
                    this.loadOperatingModeRow.UseCCTFadeTime = true;
                }
                else
                {
                    this.loadOperatingModeRow.CCTFadeRate = 50;
                }

                // Also raised for 101, although that case leaves CCTFadeRate itself as it was.
                this.NotifyPropertyChanged(nameof(this.CCTFadeRate));
            }
        }
    }
}
