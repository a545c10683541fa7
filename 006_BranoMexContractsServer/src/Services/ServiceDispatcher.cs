/*
 * Static registry that owns every server service. CreateService reads a class's
 * ServiceIdAttribute, maps the class and its attributed interfaces to that id, registers a
 * controller and builds the instance. StartServices sorts the controllers into dependency layers
 * and starts them layer by layer, recording each one that starts. If any step fails, it stops the
 * recorded services in reverse order and rethrows. The two maps are guarded by a reader/writer
 * lock; the started list is not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server.Localization;

namespace BranoMex.Contracts.Server.Services
{
    public static class ServiceDispatcher
    {
        #region Public Methods

        /// <summary>
        /// TService must be a registered class or one of its attributed interfaces. An unknown type
        /// throws KeyNotFoundException from the dictionary indexer, and the finally block still
        /// releases the lock. The cast runs after the lock is released.
        /// </summary>
        public static TService GetService<TService>()
        {
            mapLocker.EnterReadLock();

            ServiceController controller;

            try
            {
                controller = idToControllerMap[typeToIdMap[typeof(TService)]];
            }
            finally
            {
                mapLocker.ExitReadLock();
            }

            return (TService) controller.GetService();
        }

        public static void StartServices(ServerTools tools)
        {
            // The read lock covers only building the queue. Because it is released before any
            // Start runs, a Start that calls GetService takes the lock afresh rather than
            // recursively.
            mapLocker.EnterReadLock();
            Queue<List<ServiceController>> queue;

            try
            {
                queue = GetStartQueue(idToControllerMap);
            }
            finally
            {
                mapLocker.ExitReadLock();
            }

            try
            {
                foreach (var map in queue)
                {
                    foreach (var cont in map)
                    {
                        // WaitOne(0) polls without blocking. Checking before each service lets a
                        // shutdown request end startup between two services.
                        if (tools.ShutdownHandle.WaitOne(0))
                        {
                            throw tools.BuildServerError(Localization.Services.ServiceStartAborted);
                        }
                        var serviceName = cont.GetServiceName(tools);
                        tools.SetActiveServiceName(serviceName);
                        try
                        {
                            tools.LogTrace(Localization.Services.StartingService, serviceName);
                            cont.GetService().Start();
                            tools.LogTrace(Localization.Services.ServiceStarted, serviceName);
                            // Added only after Start returns. A service whose Start threw is
                            // therefore not stopped during the rollback.
                            startedControllers.Add(cont);
                        }
                        catch (Exception ex)
                        {
                            tools.LogException(ex, Localization.Services.ServiceStartFailure, cont.GetServiceName(tools));
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rollback step. Stop errors are only logged, so the exception rethrown below is
                // the original start failure.
                try
                {
                    StopServices(tools);
                }
                catch (Exception nex)
                {
                    tools.LogException(nex, Localization.Services.StopServicesFailed);
                }
                
                tools.LogException(ex, Localization.Services.StartServicesFailed);
                throw;
            }
        }

        /// <summary>
        /// Stops in reverse start order, so a service stops before those it depends on. Each failure
        /// is logged and the loop carries on, so one bad service does not leave the rest running.
        /// The started list is never cleared, so a second call stops the same services again.
        /// </summary>
        public static void StopServices(IApplicationTools tools)
        {
            foreach (var controller in Enumerable.Reverse(startedControllers))
            {
                tools.LogTrace(Localization.Services.StoppingService, controller.GetServiceName(tools));
                try
                {
                    controller.GetService().Stop();
                    tools.LogTrace(Localization.Services.ServiceStopped, controller.GetServiceName(tools));
                }
                catch (Exception ex)
                {
                    tools.LogException(ex, Localization.Services.ServiceStopFailure, controller.GetServiceName(tools));
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException when T lacks the attribute. A repeated id or type makes
        /// Dictionary.Add throw inside the write lock, which the finally block still releases. The
        /// factory runs after the lock is released.
        /// </summary>
        public static void CreateService<T>(ServerTools serverTools, Func<ServerTools, T> constructor)
            where T : Service
        {
            var type = typeof (T);
            var attr = type.GetAttribute<ServiceIdAttribute>(false);
            if (attr == null)
            {
                throw new ArgumentException(type.FullName + " is not marked by " + typeof (ServiceIdAttribute).Name +
                                            " attribute");
            }

            var serviceId = attr.Id;
            var controller = new ServiceController(type, serviceId, constructor);
            mapLocker.EnterWriteLock();
            try
            {
                FillTypeMap(type, serviceId);
                idToControllerMap.Add(serviceId, controller);
            }
            finally
            {
                mapLocker.ExitWriteLock();
            }

            serverTools.LogTrace(Localization.Services.InitializingService,
                controller.GetServiceName(serverTools));
            controller.CreateService(serverTools);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The class is always mapped. An interface is mapped only when it carries
        /// ServiceIdAttribute itself, and it is mapped to the class's id, not to the id in its own
        /// attribute.
        /// </summary>
        private static void FillTypeMap(Type type, ServiceId serviceId)
        {
            typeToIdMap.Add(type, serviceId);
            foreach (var @interface in type.GetInterfaces())
            {
                var attr = @interface.GetAttribute<ServiceIdAttribute>(false);
                if (attr != null)
                {
                    typeToIdMap.Add(@interface, serviceId);
                }
            }
        }

        /// <summary>
        /// With inherit set to true, DependencyAttribute is also read from base classes. Distinct
        /// removes repeated ids. Null means the service has no dependencies, which GetStartQueue
        /// treats the same as an empty list.
        /// </summary>
        private static List<ServiceId> GetDependencies(ICustomAttributeProvider attributeProvider)
        {
            var attrs =
                (DependencyAttribute[]) attributeProvider.GetCustomAttributes(typeof(DependencyAttribute), true);
            if (!attrs.IsNullOrEmpty())
            {
                return attrs.Select(r => r.Id).Distinct().ToList();
            }
            return null;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Builds start layers from the dependency graph. Example: A has no dependencies, B depends
        /// on A, and C depends on A and B. Round one gives [A]; removing A from the remaining lists
        /// leaves B with nothing and C with [B]. Round two gives [B], and round three gives [C]. A
        /// cycle, or a dependency on an id that is never registered, leaves no list empty, so the
        /// layer is empty and the loop throws.
        /// </summary>
        private static Queue<List<ServiceController>> GetStartQueue(IDictionary<ServiceId, ServiceController> map)
        {
            var dependencies =
                map.ToDictionary(pair => pair.Key, pair => GetDependencies(pair.Value.Type));
            var queue = new Queue<List<ServiceController>>();
            while (dependencies.Count > 0)
            {
                var makeStartInParallel = dependencies.Where(pair => pair.Value.IsNullOrEmpty())
                                                      .Select(pair => map[pair.Key])
                                                      .ToList();

                queue.Enqueue(makeStartInParallel);

                // Holds the count before removal, despite its name. If nothing was removed,
                // progress has stopped.
                var removedCount = dependencies.Count;
                foreach (var controller in makeStartInParallel)
                {
                    dependencies.Remove(controller.ServiceId);
                }

                if (dependencies.Count == removedCount)
                {
                    throw new InvalidOperationException("Bad dependencies");
                }

                foreach (var controller in makeStartInParallel)
                {
                    foreach (var pair in dependencies)
                    {
                        // Every remaining value is a non-null list, because null and empty lists
                        // were removed in this round.
                        pair.Value.Remove(controller.ServiceId);
                    }
                }
            }

            return queue;
        }

        #endregion

        #region  Static Fields

        private static readonly Dictionary<ServiceId, ServiceController> idToControllerMap;
        private static readonly Dictionary<Type, ServiceId> typeToIdMap;
        private static readonly ReaderWriterLockSlim mapLocker;
        /// <summary>
        /// Grows with each successful start and is never cleared.
        /// </summary>
        private static readonly List<ServiceController> startedControllers;

        static ServiceDispatcher()
        {
            typeToIdMap = new Dictionary<Type, ServiceId>();
            idToControllerMap = new Dictionary<ServiceId, ServiceController>();
            mapLocker = new ReaderWriterLockSlim();
            startedControllers = new List<ServiceController>();
        }

        #endregion
    }
}
