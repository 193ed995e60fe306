using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model {
    /// <summary>
    /// Фабрика ситуаций загрузки/перезагрузки сотрудников
    /// </summary>
    [ProblemFactory]
    public class EmployeeWorkloadFactory : ProblemFactory {
        // знчения, описывающие проблемы
        private enum EmployeeProblem {
            None,      // нормально
            HiLoad,    // перегрузка
            LoLoad,    // недогрузка
            WrongLoad, // работает без работы
        }

        // виды проблем, поддерживаемые данной фабрикой
        private readonly ProblemType[] _myTypes;

        // недогрузка
        private readonly ProblemType _lowtype;
        /// <summary>
        /// Вид проблемы загрузки сотрудника - больше нормы
        /// </summary>
        public ProblemType Overloaded { get { return _overtype; } }

        // перегрузка
        private readonly ProblemType _overtype;
        /// <summary>
        /// Вид проблемы загрузки сотрудника - меньше нормы
        /// </summary>
        public ProblemType Underloaded { get { return _lowtype; } }

        // переработка
        private readonly ProblemType _wrongtype;
        /// <summary>
        /// Вид проблемы загрузки сотрудника - работает без нормы
        /// </summary>
        public ProblemType Wrongloaded { get { return _wrongtype; } }

        private static readonly Guid lowid = new Guid("{3271E1D5-0091-4408-A504-475E18F62610}");
        private static readonly Guid hiid = new Guid("{E3D78C4A-0416-496A-8C2D-53FD6DC8DB69}");
        private static readonly Guid wrongid = new Guid("{A785F564-7A08-4285-9F9E-9C5E9C43F96D}");

        /// <summary>
        /// Each type is created with this factory as owner and a fixed Guid, so the same kind keeps
        /// the same identity between runs.
        /// </summary>
        public EmployeeWorkloadFactory() {
            _myTypes = new[] {
                _lowtype = new ProblemType(this,
                                           lowid,
                                           ProblemDistanceType.ByNearestDay,
                                           RStrings.GetString(StringResource.EmployeeUnderload)),
                _overtype = new ProblemType(this,
                                            hiid,
                                            ProblemDistanceType.ByNearestDay,
                                            RStrings.GetString(StringResource.EmployeeOverload)),
                _wrongtype = new ProblemType(this,
                                             wrongid,
                                             ProblemDistanceType.ByNearestDay,
                                             RStrings.GetString(StringResource.EmployeeWrongload)),
            };
        }

        /// <summary>
        /// Виды проблем, поддерживаемые данной фабрикой
        /// </summary>
        public override IEnumerable<ProblemType> SupportedTypes {
            get { return _myTypes; }
        }

        // получить вид ошибки по коду
        private ProblemType GetProblemType(EmployeeProblem empp) {
            // Only the three real problem kinds have a type. None reaches the default branch and
            // throws, so callers must pass only values that were stored in dict.
            switch (empp) {
            case EmployeeProblem.WrongLoad:
                return _wrongtype;
            case EmployeeProblem.LoLoad:
                return _lowtype;
            case EmployeeProblem.HiLoad:
                return _overtype;
            default:
                // нет соответствующего вида
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Создает последовательность проблем (найденных)
        /// </summary>
        /// <param name="empm">Модель работников-заданий, для работы с которой проводиться поиск проблем</param>
        /// <param name="includeInactiveProjects">Следует ли развригать проекты, помеченные как неактивные</param>
        /// <param name="includeInactiveEmployees">Следует ли развригать сотрдуников, помеченных как неактивных</param>
        /// <param name="today">Текущий день, с которым сравнивать</param>
        /// <param name="calcMode">Способ расчета нормы на рабочее время</param>
        /// <returns>Простор найденных проблем</returns>
        public override IEnumerable<Problem> Generate(EmploymentsModel empm,
                                                      bool includeInactiveProjects,
                                                      bool includeInactiveEmployees,
                                                      DateTime today,
                                                      AmountType calcMode) {
            //  диапазон работ каждого сотрудника
            var actprj = from ProjectEmploymentsModel x
                             in empm.AllProjects
                         where x.Range.Length > 0 &&
                               (x.Project.IsActive() || includeInactiveProjects)
                         select x;
            DaysRange bigrng = DaysRange.Empty;
            if (actprj.Any()) {
                // The period starts at today or at the earliest start of a counted project,
                // whichever is later, and ends at the latest project end. Past days are never
                // checked.
                bigrng = new DaysRange(DateTimeTools.Max(today, actprj.Min(x => x.Range.First)),
                                       actprj.Max(x => x.Range.Last));
            }
            // If no project has days, or every project ended before today, there is nothing to
            // check and no problems are produced.
            if (bigrng.Length == 0) {
                yield break;
            }
            foreach (var w in from Worker w
                                  in empm.Model.Workers
                              where w.IsActive() || includeInactiveEmployees
                              select w) {
                // These are materialised once because they are summed again for every day of the
                // period.
                var emplst = (from Employment e
                                  in empm.EmploymentsOf(w)
                              where e.Work.Project.IsActive() || includeInactiveProjects
                              select e).ToArray();
                // для каждого работника ведем свой список начал-концов проблем для каждого вида
                var dict = new Dictionary<EmployeeProblem, List<DaysRange>> {
                    { EmployeeProblem.HiLoad, new List<DaysRange>() },
                    { EmployeeProblem.LoLoad, new List<DaysRange>() },
                    { EmployeeProblem.WrongLoad, new List<DaysRange>() }
                };
                // получим информацию об эффективности (нормализованной загрузке) работника для данного периода
                var empeffdiag = w.GetEfficiencyDiagram(bigrng);
                // сначала проверим загрузку каждого дня на наличие проблемы
                var prevprb = EmployeeProblem.None;
                // first..previ is the open run of the current problem. previ is the last real day
                // that belongs to it.
                var first = bigrng.First;
                var previ = first;
                foreach (var d in bigrng.GetDays()) {
                    // норма на день
                    var empl = empeffdiag[d, WorkAmount.Zero];
                    // реальная загрузка на день
                    var sum = emplst.Select(e => e[d, WorkAmount.Zero]).Sum();
                    // текущая проблема
                    var curprb = GetProblem(empl, sum, calcMode);

                    // если норма 0 и загрузки нет, то продолжаем предыдущую проблему
                    var fakeday = false;
                    // A day with no norm and no load, such as a day off, keeps the current problem
                    // going so one run is not split in two. It does not move previ, so a run that
                    // stops after such days ends on its last real day. A WrongLoad run is not
                    // carried over and ends there.
                    if (curprb == EmployeeProblem.None && empl.IsZero && prevprb != EmployeeProblem.WrongLoad) {
                        curprb = prevprb;
                        fakeday = true;
                    }

                    // если смена проблемы, то запишем предыдущую проблему в список
                    if (curprb != prevprb) {
                        // The closed run ends at previ, so trailing carried-over days are left out
                        // of it.
                        if (prevprb != EmployeeProblem.None) {
                            dict[prevprb].Add(new DaysRange(first, previ));
                        }
                        prevprb = curprb;
                        // A new run, including a None one, starts on the day the problem changed.
                        first = previ = d;
                    } else {
                        if (!fakeday) {
                            previ = d;
                        }
                    }
                }
                // A run still open at the end of the period is closed at previ, its last real
                // day.
                if (prevprb != EmployeeProblem.None) {
                    // добавим последнюю проблему
                    dict[prevprb].Add(new DaysRange(first, previ));
                }
                // One Problem per worker and per kind, holding all of that kind's day ranges.
                // Kinds with no ranges produce nothing.
                foreach (var kv in dict) {
                    if (kv.Value.Count <= 0) {
                        continue;
                    }
                    var ptype = GetProblemType(kv.Key);
                    yield return new Problem(ptype, ptype.Description, kv.Value, null, null, w, null);
                }
            }
        }

        /// <summary>
        /// Compares one day's actual load with its norm. Any load on a day with a zero norm is
        /// WrongLoad. Otherwise the load is taken as a percentage of the norm: above 120 is HiLoad,
        /// below 80 is LoLoad. For example, with a norm of 8, a load of 10 gives 125% (HiLoad), 6
        /// gives 75% (LoLoad), and 9.6 gives exactly 120% (None).
        /// </summary>
        private EmployeeProblem GetProblem(WorkAmount normload, WorkAmount factload, AmountType calcMode) {
            if (normload.IsZero) {
                if (!factload.IsZero) {
                    // если ставка нулевая, а что-то нагрузили, то это сотрудник без ставки
                    return EmployeeProblem.WrongLoad;
                }
                return EmployeeProblem.None;
            }
            // Both amounts are converted with the same calcMode so the ratio compares like with
            // like. The norm is not zero here, so the division is defined.
            var nnl = normload.ToRational(calcMode);
            var ffl = factload.ToRational(calcMode);
            var fldivn = ffl / nnl * 100;

            if (fldivn > 120) {
                // загрузка больше 120% нормы
                return EmployeeProblem.HiLoad;
            }
            if (fldivn < 80) {
                // загрузка меньше 80% нормы
                return EmployeeProblem.LoLoad;
            }

            return EmployeeProblem.None;
        }
    }
}
