/*
 * Serializable project entity with billing data, colours, an optional date range, and lists of
 * tasks and user relations. Each list is stored once as an interface-typed List. The IProject
 * members expose that live list. The public array properties, which are what the XML serializer
 * sees, rebuild an array from the stored list on each read and wrap an incoming array into a new
 * List on each write. The colours are stored as longs, with Color views excluded from XML and SOAP
 * serialization.
 */
using System;
using System.Collections.Generic;
using PrilaVia.Data.Util;
using System.Xml.Serialization;
using System.Drawing;
using PrilaVia.Utils;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Projects
{
    [Serializable]
    public class ProjectStub : AuditEntityStub, IProject
    {
        public const string DEFAULT_PROJECT = "NN";

        private Guid projectId;
        private string currency;
        private double pricePerHour;
        private double vat;
        private long textColor;
        private long backgroundColor;
        private string projectName;
        private string projectDescription;
        private bool isProjectDeleted = false;
        /// <summary>
        /// DateTime.MinValue marks an unset boundary, and IsProjectTimeLimited relies on this.
        /// </summary>
        private DateTime startDate = DateTime.MinValue;
        private DateTime endDate = DateTime.MinValue;
        /// <summary>
        /// Starts as an empty list, but the TaskList setters can replace it with null.
        /// </summary>
        private List<ITask> tasks = new List<ITask>();
        private List<IProjectUserRelation> userRelations;

        public Guid ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public double PricePerHour
        {
            get { return pricePerHour; }
            set { pricePerHour = value; }
        }

        public double Vat
        {
            get { return vat; }
            set { vat = value; }
        }

        public long TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public long BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string ProjectDescription
        {
            get { return projectDescription; }
            set { projectDescription = value; }
        }

        public bool IsProjectDeleted
        {
            get { return isProjectDeleted; }
            set { isProjectDeleted = value; }
        }

        /// <summary>
        /// True only when both dates differ from DateTime.MinValue. For example, a set StartDate
        /// with EndDate left at MinValue gives false.
        /// </summary>
        public bool IsProjectTimeLimited
        {
            get
            {
                return !StartDate.Equals(DateTime.MinValue) && !EndDate.Equals(DateTime.MinValue);
            }
        }

        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        /// <summary>
        /// Explicit IProject view that returns and replaces the stored list itself, with no
        /// conversion.
        /// </summary>
        List<ITask> IProject.TaskList
        {
            get { return tasks; }
            set { tasks = value; }
        }

        public bool IsAccessRestricted { get; set; }

        /// <summary>
        /// Each read builds a new array through ObjectHelper.CloneCollection. A null array assigned
        /// here stores null, and any other array is wrapped by ListAdapter and copied into a new
        /// List.
        /// </summary>
        public TaskStub[] TaskList
        {
            get { return ObjectHelper.CloneCollection<TaskStub, ITask>(tasks).ToArray(); }
            set { tasks = value != null ? new List<ITask>(new ListAdapter<ITask>(value)) : null; }
        }

        /// <summary>
        /// Explicit IProject view of the stored list. It is null until something assigns it.
        /// </summary>
        List<IProjectUserRelation> IProject.UserRelations
        {
            get { return userRelations; }
            set { userRelations = value; }
        }

        public double? MaxWorkingTime { get; set; }
        public ProjectUserRelationStub[] UserRelations
        {
            // Returns null when no relations are stored. Otherwise it builds a fresh array from
            // the list, in the same way as TaskList.
            get { return this.userRelations == null ? null : ObjectHelper.CloneCollection<ProjectUserRelationStub, IProjectUserRelation>(this.userRelations).ToArray(); }
            set { this.userRelations = value != null ? new List<IProjectUserRelation>(new ListAdapter<IProjectUserRelation>(value)) : null; }
        }

        /// <summary>
        /// The getter casts the stored long to int for Color.FromArgb, and the setter stores
        /// ToArgb's int. A colour therefore round-trips unchanged, even when it is negative as an
        /// int. For example, Color.Red is stored as -65536.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public Color TextColorObject
        {
            get { return Color.FromArgb((int)TextColor); }
            set { TextColor = value.ToArgb(); }
        }

        [XmlIgnore]
        [SoapIgnore]
        public Color BackgroundColorObject
        {
            get { return Color.FromArgb((int)BackgroundColor); }
            set { BackgroundColor = value.ToArgb(); }
        }
    }
}
