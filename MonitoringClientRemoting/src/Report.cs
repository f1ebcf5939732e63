/*
 * Abstract base for all reports. It holds the date range, criteria and decorators, plus a name and
 * group that fall back to defaults. The constructor sets both dates to the current time and then
 * calls Initialize. Initialize runs translation, criteria and decorator setup in that order, and
 * subclasses extend each step. Subclasses supply data retrieval, decoration, default name and
 * group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public abstract class Report
    {
        protected List<ReportCriterion> criteria;
		protected List<ReportDecorator> decorators;
		protected DateTime beginDate;
        protected DateTime endDate;
        private string name;
        private string group;

        public abstract string DefaultName();
        
        public abstract string DefaultGroup();
        
        public abstract DataTable GetDataBy(IRemoteServiceProvider service, IRemoteClientSupplier clientSupplier);
        
        public abstract void DecorateData(IReportTable table);
		
		protected Report()
		{
            BeginDate = DateTime.Now;
            EndDate = DateTime.Now;
			// This virtual call runs subclass overrides before any subclass constructor body.
			// Overrides can therefore rely only on field initializers and on earlier setup steps.
			Initialize();
		}

		protected virtual void Initialize()
		{
            InitializeTranslations();
			InitializeCriteria();
			InitializeDecorators();
		}

        protected virtual void InitializeTranslations()
        {
        }

		protected virtual void InitializeDecorators()
		{
			decorators = new List<ReportDecorator>();
		}

		protected virtual void InitializeCriteria()
		{
			criteria = new List<ReportCriterion>();
		}

		public List<ReportCriterion> Criteria
		{
			get { return criteria; }
			set { criteria = value; }
		}

		public List<ReportDecorator> Decorators
		{
			get { return decorators; }
			set { decorators = value; }
		}
		
		public List<T> GetCriteriaOf<T>() where T : ReportCriterion
		{
			// Filters by runtime type and then casts, returning a new list that is empty when
			// nothing matches.
			return criteria.FindAll(each=>each is T
                                    ).ConvertAll<T>(each => (T)each);
		}

		public DateTime BeginDate
		{
			get { return beginDate; }
			set { beginDate = value; }
		}

		public DateTime EndDate
		{
			get { return endDate; }
			set { endDate = value; }
		}

		public string Name
		{
			get
			{
				// The default is cached on first read. Assigning null makes the next read call
				// DefaultName again.
				if (name == null)
				{
					name = DefaultName();
				}

				return name;
			}
			set { name = value; }
		}

		public string Group
		{
			get
			{
				if (group == null)
				{
					group = DefaultGroup();
				}

				return group;
			}
			set { group = value; }
		}

        public string FullName
        {
            // Combines group and name, with a colon for display. FullExportName uses a hyphen
            // instead.
            get { return Group + ": " + Name; }
        }

        public string FullExportName
        {
            get { return Group + "-" + Name; }
        }

        public string Description
        {
            // Formats each date as day.month.year, dropping the time part.
            get { return  FullName +" (" + BeginDate.ToString("dd.MM.yyyy") + " - " + EndDate.ToString("dd.MM.yyyy") + ")"; }
        }

	    /// <summary>
	    /// Defaults to true; subclasses may override it to narrow availability.
	    /// </summary>
	    public virtual bool IsForAnyUser()
	    {
	        return true;
	    }
	}
}
