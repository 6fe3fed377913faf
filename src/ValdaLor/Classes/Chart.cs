namespace ValdaLor.Classes
{
    public class Chart
    {
        /// <summary>
        /// The chart drawn in a report. Pie3D is written into the page as Pie with the 3D option.
        /// </summary>
        public enum ChartModel
        {
            Pie,
            Pie3D
        }
    }
}
