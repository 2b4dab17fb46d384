/*
 * Turns one process of a loaded package into the shapes the graph editor draws, and gathers the
 * participants, applications and data fields visible to that process. The process is found by id
 * on the first read of Process and cached. All shape construction is forwarded to the ShapeFactory
 * given to the constructor. GetSubjects builds the start shape, one state per activity, bound
 * connectors to start or end for activities lacking transitions, one connector per transition, and
 * finally the end shape. Each GetAll method lists package-level entries before process-level ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.States;


namespace SilverlightGraph.DataLogic
{
    public class ProcessFactory
    {
        private Package _package;
        private string _processId;
       private ShapeFactory _shapeFactory;
        private Process _process;
        public Process Process
        {
            // Looked up lazily by id. A null result is not cached, so the search repeats on each
            // read until a process matches.
            get { return _process ?? (_process = GetCurrentProcess()); }
        }

        public Package Package
        {
            get { return _package; }
        }

       /// <summary>
       /// Only stores its arguments; no lookup happens until Process is first read.
       /// </summary>
       public ProcessFactory(Package package, string procId, ShapeFactory shapeFactory)
        {
            _package = package;
           _processId = procId;
           _shapeFactory = shapeFactory;
        }
        private ActivityState CreateActivityState(Activity activity)
        {
            // Each Create helper only forwards to the ShapeFactory.
            return _shapeFactory.CreateActivity(activity);
        }
        private JoinState CreateJoinState(Activity activity)
        {
           return _shapeFactory.CreateJoin(activity);
        }
        private SplitState CreateSplitState(Activity activity)
        {
            return _shapeFactory.CreateSplit(activity); 
        }
        private Connector CreateConnector(ActivityState from, ActivityState to, Transition transition)
        {
            return _shapeFactory.CreateConnector(from, to, transition);
        }
        private BoundConnector CreateBoundConnector(BaseStateShape from, BaseStateShape to)
        {
            return _shapeFactory.CreateBoundConnector(from, to);
        }
        private StartState CreateStartState(Process process)
        {
            return _shapeFactory.CreateStart(process);
        }
        private EndState CreateEndState(Process process)
        {
            return _shapeFactory.CreateEnd(process);
        }
       public SubjectShape[] GetSubjects()
       {
           // Result order: start shape first, then each activity shape followed by its bound
           // connectors, then transition connectors, with the end shape appended last.
           var arrList = new List<SubjectShape>();
           Process process = Process;
           var startShape = CreateStartState(process);
           var endShape = CreateEndState(process);
           arrList.Add(startShape);
           Activity[] acts = GetActivities(process);

           foreach (Activity act in acts)
           {
              var shape = CreateState(act);
              arrList.Add(shape);
              // Only shapes whose runtime type is exactly ActivityState get bound connectors; a
              // subclass fails this test.
              if (shape.GetType() == typeof(ActivityState))
              {
                 // Example: an activity with no incoming transitions is linked from the start
                 // shape, one with no target transitions is linked to the end shape, and an
                 // isolated activity gets both links.
                 if (act.IncomingTransitions == null || act.IncomingTransitions.Length == 0)
                 {
                    arrList.Add(CreateBoundConnector(startShape, shape));
                 }
                 if (act.TargetTransitions == null || act.TargetTransitions.Length == 0)
                 {
                    arrList.Add(CreateBoundConnector(shape, endShape));
                 }
              }
           }
           
           Transition[] transitions = GetTransitions(process);

           foreach (Transition t in transitions)
           {
               // First throws if no shape has the transition's From or To id, and the end shape is
               // not in the list yet. A match that is not an ActivityState becomes null, and that
               // transition is skipped.
               var from = arrList.Where(shape => shape.EntityId == t.From).First() as ActivityState;
               var to = arrList.Where(shape => shape.EntityId == t.To).First() as ActivityState;
               if (from != null && to != null)
                   arrList.Add(CreateConnector(from, to, t));
           }
           arrList.Add(endShape);
           return arrList.ToArray();
       }

       /// <summary>
       /// Join and Fork activities map to their own shapes; every other kind, subflows and blocks
       /// included, is drawn as an activity.
       /// </summary>
       protected BaseStateShape CreateState(Activity activity)
       {
          BaseStateShape state=null;
          if (activity.ActivityType == ActivityTypeEnum.Join)
          {
              state = CreateJoinState(activity);
          }
          else if (activity.ActivityType == ActivityTypeEnum.Fork)
          {
              state = CreateSplitState(activity);
          }
          else
          {
              state = CreateActivityState(activity);
          }
          return state;
       }

        private Process GetCurrentProcess()
        {
            // Linear search with case-sensitive string equality. The first matching process wins,
            // and null means none matched.
            var procEnum = _package.WorkflowProcesses.GetEnumerator();

            while(procEnum.MoveNext())
            {
                if(procEnum.Current.Id.Equals( _processId))
                {
                    return procEnum.Current;
                }
            }
            return null;
        }

        Activity[] GetActivities(Process process)
        {
            // Copies the process's activities into an array in enumeration order.
            var activityArr = new List<Activity>();
            var enumerator = process.Activities.GetEnumerator();

            while (enumerator.MoveNext())
            {
                activityArr.Add(enumerator.Current);
            }
            return activityArr.ToArray();
        }

        Transition[] GetTransitions(Process process)
        {
            var transitionArr = new List<Transition>();
            var transEnumerator = process.Transitions.GetEnumerator();

            while (transEnumerator.MoveNext())
            {
                transitionArr.Add(transEnumerator.Current);
            }
            return transitionArr.ToArray();
        }
        /// <summary>
        /// Метод, возвращающий идентификаторы всех участников, действующих в процессе
        /// </summary>
        public string[] GetAllPerformers()
        {
           // Package participants come first, then the process's own. Ids are not deduplicated,
           // and reading Process.Participants throws when no process matched the id.
           var list = new List<string>();
          var enumarator = _package.Participants.GetEnumerator();
          while(enumarator.MoveNext())
          {
              list.Add(enumarator.Current.Id);
          }

           enumarator = Process.Participants.GetEnumerator();
           while (enumarator.MoveNext())
           {
               list.Add(enumarator.Current.Id);
           }
            return list.ToArray();
        }

        /// <summary>
        /// Метод, возвращающий все приложения, действующие в процессе.
        /// </summary>
        public WfmcApplication[] GetAllApps()
        {
           // Same order as GetAllPerformers: package applications first, then process
           // applications, with no duplicate removal.
           var list = new List<WfmcApplication>();
            var enumarator = _package.Applications.GetEnumerator();
            while (enumarator.MoveNext())
            {
                list.Add(enumarator.Current);
            }

            enumarator = Process.Applications.GetEnumerator();
            while (enumarator.MoveNext())
            {
                list.Add(enumarator.Current);
            }
           return list.ToArray();
        }
        /// <summary>
        /// Метод, возвращающий все переменные, действующие в процессе.
        /// </summary>
        public DataField[] GetAllDataFields()
        {
            // Package data fields first, then the process's fields; an entry present at both
            // levels is returned twice.
            var list = new List<DataField>();
            var enumarator = _package.DataFields.GetEnumerator();
            while (enumarator.MoveNext())
            {
                list.Add(enumarator.Current);
            }

            enumarator = Process.DataFields.GetEnumerator();
            while (enumarator.MoveNext())
            {
                list.Add(enumarator.Current);
            }
            return list.ToArray();
        }
    }
}
