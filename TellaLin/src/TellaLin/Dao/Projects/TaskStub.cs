/*
 * Serializable task entity with a description, an owning project Guid and a deleted flag.
 * TaskHelper.Connect merges two task lists into one sorted, divided list.
 */
using System;
using PrilaVia.Data.Util;
using TellaLin.Dao.Core;
using System.Collections.Generic;

namespace TellaLin.Dao.Projects
{
    [Serializable]
    public class TaskStub : EntityStub, ITask
    {
        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private Guid projectId;
        public Guid ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        private bool isDeleted;

        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; }
        }
    }

    public class TaskHelper
    {
        /// <summary>
        /// Sorts both lists in place by Description, so the caller's lists are reordered. If list1
        /// is empty it returns a new copy of list2; if list2 is empty it returns a new copy of
        /// list1. Otherwise it returns list1, then a divider task, then list2. Duplicates are kept.
        /// For example, list1 {B, A} and list2 {C} give A, B, "-", C. A null list throws at its
        /// Sort call.
        /// </summary>
        public static List<ITask> Connect(List<ITask> list1, List<ITask> list2)
        {
            //sortieren
            list1.Sort(
                delegate(ITask t1, ITask t2)
                {
                    // When both descriptions have text, this uses culture-sensitive CompareTo.
                    // Otherwise string.Compare handles null and empty, ordering null before "" and
                    // "" before any text.
                    if (!string.IsNullOrEmpty(t1.Description)
                        && !string.IsNullOrEmpty(t2.Description))
                        return t1.Description.CompareTo(t2.Description);
                    return string.Compare(t1.Description, t2.Description);
                }
            );
            list2.Sort(
                delegate(ITask t1, ITask t2)
                {
                    if (!string.IsNullOrEmpty(t1.Description)
                        && !string.IsNullOrEmpty(t2.Description))
                        return t1.Description.CompareTo(t2.Description);
                    return string.Compare(t1.Description, t2.Description);
                }
            );

            // The enumerators are used only to test whether each list has an element.
            List<ITask>.Enumerator enum1 = list1.GetEnumerator();
            if (enum1.MoveNext() == false)
                return new List<ITask>(list2);

            List<ITask>.Enumerator enum2 = list2.GetEnumerator();
            if (enum2.MoveNext() == false)
                return new List<ITask>(list1);

            // The divider has Guid.Empty as its Id and "-" as its Description. This lets consumers
            // tell it apart from real tasks.
            TaskStub divider = new TaskStub();
            divider.Id = Guid.Empty;
            divider.Description = "-";

            List<ITask> resultList = new List<ITask>();
            resultList.AddRange(list1);
            resultList.Add(divider);
            resultList.AddRange(list2);

            return resultList;
        }
    }
}
