using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using PPMObjects;

namespace ZentaNia.Model
{
    public static class EmployeesManagement
    {
        /// <summary>
        /// Удаляет сотрудника, с привязаннами к нему датами работ в каждом проекте.
        /// </summary>
        /// <param name="employee"></param>
        public static void DeleteWorker(this Worker employee)
        {
            var model = employee.Model;
            using (var mtr = model.NewTransaction())
            {
                model.Delete(employee);
            }
        }

        /// <summary>
        /// Создает копию сотрудника заданного проекта
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="project"></param>
        /// <returns></returns>
        public static Worker CreateWorkerCopy(this Worker employee, Project project)
        {
            // Everything runs in one transaction, so the copy and the reassigned employments are
            // committed together.
            var model = project.Model;
            using (var mtr = model.NewTransaction())
            {
                var newEmp = model.NewWorker();
                newEmp.Name = String.Format("{0} ({1})", employee.Name, project.Name);

                newEmp.Attachments.AddRange(employee.Attachments);
                newEmp.Calendar.Exceptions.AddRange(employee.Calendar.Exceptions);
                newEmp.Calendar.Name = employee.Calendar.Name;
                newEmp.Calendar.WorkingDays = employee.Calendar.WorkingDays;

                newEmp.Contacts.AddRange(employee.Contacts);

                newEmp.CostEntries.AddRange(employee.CostEntries);

                newEmp.Efficiency = employee.Efficiency;

                newEmp.Notes.AddRange(employee.Notes);
                newEmp.Position = employee.Position;

                newEmp.Skills.AddRange(employee.Skills);
                newEmp.Status = employee.Status;
                newEmp.UserTags.AddRange(employee.UserTags);

                // This check comes after the status is copied, so a completed project always gives
                // a Fired copy.
                if (project.State == ProjectState.Completed)
                {
                    //если проект завершен - менять состояние сотрудника бессмыслено
                    newEmp.Status = WorkerStatus.Fired;
                }

                // The copy is saved before its employments are cloned, so the new worker exists
                // when they refer to it.
                newEmp.SilentSaveChanges();

                var projData = model.EmploymentsData.GetProjectData(project);

                var empsToClone = projData.Employments.Where(e => employee.Equals(e.Employee));
                if (empsToClone.Any())
                {
                    //Клонирум назначения
                    var toClones = empsToClone.ToArray();
                    foreach (var emp in toClones)
                    {
                        var newWork = new Employment(emp.ArtifactID, newEmp, emp.Amount, emp.BeginAt, emp.FinishAt, emp.IsCompleted);
                        emp.Work.Add(newWork);
                        emp.Work.Remove(emp);
                    }
                }
                return newEmp;
            }
        }

        /// <summary>
        /// Отделяет данного сотрудника от проекта заданного, создавая новый
        /// набор от заводских сотрудников с такими же назначениями собственно
        /// для этого проекта.
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="project"></param>
        /// <returns></returns>
        public static Worker SeparateWorkerToProject(this Worker employee, Project project)
        {
            // The original is deleted only when no project lists it as a worker any more.
            var result = CreateWorkerCopy(employee, project);
            //передаем изменения состовного идентификатора в проект
            UpdateWorkesID(project, employee.ID, result.ID);

            var prjs = employee.Model.Projects.Where(p => p.Workers.Contains(employee)).Count();
            if (prjs == 0)
                DeleteWorker(employee);

            return result;
        }

        /// <summary>
        /// Отделяет данного сотрудника от всех проектов связанных с ним
        /// создавая для каждого проекта копию сотрудника
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        public static Worker[] SeparateWorkerToProjects(this Worker employee)
        {
            var result = new List<Worker>();
            // Every project gets its own copy, and the original worker is deleted afterwards in
            // any case.
            foreach (var project in employee.Model.Projects.Where(p => p.Workers.Contains(employee)))
            {
                Worker newEmp = CreateWorkerCopy(employee, project);
                //передаем изменения состовного идентификатора в проект
                UpdateWorkesID(project, employee.ID, newEmp.ID);
                result.Add(newEmp);
            }
            DeleteWorker(employee);
            return result.ToArray();
        }


        /// <summary>
        /// Удаляет сотрудника объединяя, его с последуюшим
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="unionEmployee"></param>
        public static void UnionWorker(this Worker employee, Worker unionEmployee)
        {
            var model = employee.Model;
            using (var mtr = model.NewTransaction())
            {
                //Для всех проектов, в ситуационных профилях которых участвует второй работник
                //передаем изменения состовного идентификатора в проект
                model.Projects.Where(p => p.Workers.Contains(unionEmployee))
                    .ForEach(p => UpdateWorkesID(p, unionEmployee.ID, employee.ID));

                //Дополняем навыки
                employee.Skills.AddRange(unionEmployee.Skills.Except(employee.Skills));

                //Разрешаем конфликты в контактах
                var toFill = unionEmployee.Contacts;
                toFill.ForEach(c =>
                {
                    // A contact missing from employee is added; an existing one is overwritten
                    // only when employee's value is empty and the incoming one is not.
                    if (!employee.Contacts.Keys.Contains(c.Key))//Добавление в первоначальный контакт в случае его отсутствия
                        //у employee
                        employee.Contacts.Add(c);
                    else if (HasEmptyContactToFill(employee, c))
                        employee.Contacts[c.Key] = c.Value;
                });

                //Дополняем список вложений
                employee.Attachments.AddRange(unionEmployee.Attachments.Except(employee.Attachments));
                //Дополняем список заметок
                employee.Notes.AddRange(unionEmployee.Notes.Except(employee.Notes));

                //Ищем все назначения, в которых участвует этот работник и которые содержатся во вторых
                var empsToClone =
                    model.EmploymentsData.AllProjects.Where(p => p.Employees.Contains(unionEmployee))
                    .SelectMany(p => p.Employments).Where(e => unionEmployee.Equals(e.Employee));
                //Клонируем их
                var toClones = empsToClone.ToArray();
                // Each employment of unionEmployee is replaced with one for employee that keeps
                // the same artifact, amount, dates and completion state.
                toClones.ForEach(e =>
                {
                    e.Work.Add(new Employment(e.ArtifactID, employee, e.Amount, e.BeginAt, e.FinishAt, e.IsCompleted));
                    e.Work.Remove(e);
                });

                //Удаляем второго
                DeleteWorker(unionEmployee);
            }
        }

        /// <summary>
        /// Each worker is merged into employee one at a time, each in its own transaction.
        /// </summary>
        public static void UnionWorkers(this Worker employee, Worker[] unionEmployees)
        {
            foreach (var item in unionEmployees)
                UnionWorker(employee, item);
        }

        /// <summary>
        /// Remaps every performer that pointed at oldID; the project is saved only when something
        /// changed.
        /// </summary>
        static void UpdateWorkesID(Project project, String oldID, String newID)
        {
            var pToWorkers = project.ImportSettings.PerformersToWorkers;
            var toUpdate = pToWorkers.Where(p => p.Value == oldID);
            if (toUpdate.Any())
            {
                foreach (var item in toUpdate.ToArray())
                    project.ImportSettings.PerformersToWorkers[item.Key] = newID;
                project.SilentSaveChanges();
            }
        }

        static bool HasEmptyContactToFill(Worker employee, KeyValuePair<String, String> fillContact)
        {
            return String.IsNullOrEmpty(employee.Contacts[fillContact.Key]) && !String.IsNullOrEmpty(fillContact.Value);
        }
    }
}
