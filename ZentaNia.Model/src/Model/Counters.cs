/*
 * Keeps named integer counters in an XML file under a root folder and hands out rotating indices
 * into the shared LayerColors palette. CreateCounters must set CounterFilePath first. Every index
 * request loads the file, reads the counter, increments it with wrap-around and saves the file
 * again, so the values persist between runs.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.IO;
using System.Xml.Linq;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    [AutoCreateSingleton]
    public class Counters
    {
        public const string CounterFileName = "Counters.xml";
        public const string MainXElementName = "Counters";
        public const string CounterProjectColor = "ProjectColorCounter";
        public const string CounterWorkerColor = "WorkerColorCounter";
        public const string CounterWorkPartColor = "WorkPartColorCounter";
        public const string CounterMilestoneColor = "MilestoneColorCounter";
        /// <summary>
        /// Создание комплекта счетчиков в файле "<paramref name="RootFolder"/>\Counters.xml"
        /// </summary>
        /// <param name="RootFolder">Каталог, где искать и создавать файл со счетчиками</param>
        /// <returns>Комплект счетчиков</returns>
        public static Counters CreateCounters(string RootFolder) {
            var result = new Counters();
            result.CounterFilePath = Path.Combine(RootFolder, Counters.CounterFileName);
            // An existing file is returned untouched, even if it lacks some counters; GetNextValue
            // adds any missing counter when it is first used.
            if (File.Exists(result.CounterFilePath)) {
                return result;
            }
            // Only the project and worker counters are seeded, both at 0; the work-part and
            // milestone counters appear later, on first request.
            var names = new[] { CounterProjectColor, CounterWorkerColor };
            var doc = new XDocument(new XElement(MainXElementName));
            foreach (var name in names) {
                doc.Root.Add(new XElement(name, 0));
            }
            doc.Save(result.CounterFilePath);
            return result;
        }

        public string CounterFilePath { get; set; }

        /// <summary>
        /// Fourteen colors, so valid indices run from 0 to 13.
        /// </summary>
        private static Color[] _LayerColors = new Color[] { 
            Color.FromRgb(0xFF, 0xD2, 0xD2),
            Color.FromRgb(0xFF, 0xE6, 0xC8),
            Color.FromRgb(0xFF, 0xFA, 0xBE),
            Color.FromRgb(0xCD, 0xF0, 0xCD),

            Color.FromRgb(0xCD, 0xF0, 0xFF),
            Color.FromRgb(0xCD, 0xCD, 0xFF),
            Color.FromRgb(0xF0, 0xCD, 0xFF),

            Color.FromRgb(0xFF, 0xB9, 0xB9),
            Color.FromRgb(0xFF, 0xD7, 0xB9),
            Color.FromRgb(0xFF, 0xEB, 0x96),

            Color.FromRgb(0xB4, 0xE6, 0xB4),
            Color.FromRgb(0xB4, 0xE1, 0xFF),
            Color.FromRgb(0xBE, 0xBE, 0xFF),

            Color.FromRgb(0xE6, 0xBE, 0xFF),
        };

        public static Color[] LayerColors {
            get {
                return _LayerColors;
            }
        }
        
        /// <summary>
        /// Returns the stored value and saves the next one, or -1 when there is no path or no file.
        /// With maxValue 13, a stored 12 returns 12 and saves 13, and a stored 13 returns 13 and
        /// saves 0, so the sequence cycles through 0 to 13.
        /// </summary>
        private int GetNextValue(string counterName, int maxValue) {
            // вернуть счетчик по имени
            if(string.IsNullOrEmpty(CounterFilePath)) {
                return -1;
            }
            if (!File.Exists(CounterFilePath)) {
                return -1;
            }
            var doc = XDocument.Load(CounterFilePath);
            // Descendants searches the whole document and takes the first element with that name
            // at any depth.
            var node = doc.Descendants(counterName).FirstOrDefault();
            if (node == null) {
                node = new XElement(counterName, 0);
                doc.Element(MainXElementName).Add(node);
            }
            // The explicit XElement conversion parses the element text, so non-integer text makes
            // it throw FormatException.
            var result = (int)node;
            node.SetValue(result + 1);
            if (result >= maxValue) {
                // закольцевали
                node.SetValue(0);
            }
            // The file is rewritten on every call; no counter value is cached in memory.
            doc.Save(CounterFilePath);

            return result;
        }

        public int GetProjectColorIndex() {
            // Count minus 1 is the last valid palette index, so the returned values stay inside
            // LayerColors while the stored counter is within range.
            return GetNextValue(CounterProjectColor, LayerColors.Count() - 1);
        }

        public int GetWorkerColorIndex() {
            return GetNextValue(CounterWorkerColor, LayerColors.Count() - 1);
        }

        public int GetWorkPartColorIndex() {
            return GetNextValue(CounterWorkPartColor, LayerColors.Count() - 1);
        }

        public int GetMilestoneColorIndex() {
            return GetNextValue(CounterMilestoneColor, LayerColors.Count() - 1);
        }
    }
}
