/*
 * Persistable task run holding a status, creation and processing times, a reporting period, a
 * TaskType description, an optional parent and free-form data. Progress is counted in child units.
 */
using System;

using Domain.Core;
using Domain.Providers;

namespace Domain.Tasks
{
  [Serializable]
  public class Task : PersistableEntity
  {
    public static Task ForPayments()
    {
      return ( new Task() { Description = new TaskType() { Id = 2 } } );
    }

    public static Task ForIncassations()
    {
      return ( new Task() { Description = new TaskType() { Id = 3 } } );
    }

    public Task()
    {
      Status = TaskStatus.WaitingStatus ();
      CreationDateTime = DateTime.Now;

      StartPeriod = DateTime.Today;
      // The period defaults to today, from 00:00:00.000 through 23:59:59.999.
      EndPeriod = DateTime.Today + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
    }
    
    public virtual Int32 DealerId { get; set; }
    public virtual TaskStatus Status { get; set; }

    public virtual Int32 Progress { get; set; }
    public virtual Int32 ChildsCount { get; set; }

    public virtual Double ProgressPercent
    {
      get 
      { 
        // A complete task always shows 100. Otherwise, for example, Progress 3 with ChildsCount 8
        // gives 37.5, and zero children gives 0 instead of dividing by zero.
        if ( Status.Id == TaskStatus.Complete )
        {
          return (100);
        }
        return ( ChildsCount == 0 ? 0 : (Double)(Progress * 100) / ChildsCount );
      }
    }

    public virtual DateTime CreationDateTime { get; set; }
    public virtual DateTime? ProcessingDateTime { get; set; }

    public virtual DateTime StartPeriod { get; set; }
    public virtual DateTime EndPeriod { get; set; }

    public virtual TaskType Description { get; set; }
    
    public virtual Task Parent { get; set; }
    public virtual String Data { get; set; }
  }
}
