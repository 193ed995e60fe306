/*
 * Plain data holder for a tooltip: a type name, a title, a completion percentage and a backlog
 * text, all kept as strings, plus the IsBackLog flag.
 */
namespace ZentaNia.Tips
{
    public class IndicatorTooltip
    {
        public string TypeName
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string CompletedPercent
        {
            get;
            set;
        }

        public string BacklogText
        {
            get;
            set;
        }

        public bool IsBackLog
        {
            get;
            set;
        }
    }
}
