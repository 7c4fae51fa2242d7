/*
 * Loads navigation properties into a batch of entities that are already in memory, following
 * dot-separated include paths. The paths are normalized and merged into a tree. That tree becomes
 * a plan of steps, cached per root type and path set, and each step holds compiled getters,
 * setters and a query delegate. At run time a LoadSession walks the plan one level at a time. For
 * each navigation it collects keys from every principal, runs one EF query for dependent ids when
 * the target holds the FK, fetches entities in one repository GetByIds call, writes them into the
 * navigation, then recurses into the loaded entities. The session's per-type Guid-to-instance map
 * means an entity needed twice in one load is fetched once and shared, while composite or non-Guid
 * keys, shadow FKs and many-to-many navigations throw when the plan is built.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Entities;

namespace Shared.DB.Util;

/// <summary>
/// Loader entiteit grafen op basis van een vooraf gedefinieerde include-plan.
/// Ondersteunt multi-include paths zoals "Agenda", "Documenten", "Voorstellingen.Stukken", "Voorstellingen.Spots".
///
/// Kenmerken:
/// - Geldig include-tree plan + cached delegates (getters/setters) -> geen expression pipelines per call.
/// - Batch-loading per graaf-niveau (geen N+1).
/// </summary>
public sealed class EfGraphLoader
{
    /// <summary>
    /// Supplies the EF model used to build plans and look up primary keys, and the context on which
    /// the dependent-id queries run during a load.
    /// </summary>
    private readonly DbContext _db;
    /// <summary>
    /// Resolves the repository object for each entity type; the entities themselves are fetched
    /// through its GetByIds, not from _db.
    /// </summary>
    private readonly IRepoProvider _repos;

    // ===== Static caches =====
    private static readonly ConcurrentDictionary<PlanCacheKey, IncludePlan> _planCache = new();
    /// <summary>
    /// The getter caches are static and keyed by declaring CLR type and property name, so compiled
    /// accessors are shared by every loader instance and context.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type DeclaringType, string PropName), Delegate> _getterCache = new();
    /// <summary>
    /// Setters are kept in their own dictionary, so a getter and a setter for the same property use
    /// the same key shape without clashing.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type DeclaringType, string PropName), Delegate> _setterCache = new();
    /// <summary>
    /// Keyed by entity type and concrete repository type, because the compiled invoker casts the
    /// repository to that exact type; another repository class for the same entity gets its own
    /// invoker.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type Entity, Type Repo), RepoInvoker> _repoInvokerCache = new();

    // query delegates: (dependentClrType, fkName, pkName) -> Func<DbContext, IReadOnlyCollection<Guid>, CT, Task<List<Guid>>>
    private static readonly ConcurrentDictionary<(Type Dependent, string FkName, string PkName), Delegate> _dependentIdsQueryCache = new();

    public EfGraphLoader(DbContext db, IRepoProvider repos)
    {
        _db = db ?? throw new ArgumentNullException(nameof(db));
        _repos = repos ?? throw new ArgumentNullException(nameof(repos));
    }

    /// <param name="includePaths">
    /// Lijst met include-paden, bijv:
    /// "Agenda"
    /// "Documenten"
    /// "Voorstellingen.Stukken"
    /// "Voorstellingen.Spots"
    /// </param>
    public Task LoadAsync<TEntity>(
        IReadOnlyCollection<TEntity> entities,
        IEnumerable<string> includePaths,
        CancellationToken ct = default)
        where TEntity : class
    {
        // This method is not async, so these argument checks, and any exception from plan building
        // below, are thrown directly to the caller rather than through the returned task.
        if (entities == null) throw new ArgumentNullException(nameof(entities));
        if (includePaths == null) throw new ArgumentNullException(nameof(includePaths));
        // An empty batch, or a path list with nothing left after normalization, completes at once
        // without touching the database or the plan cache.
        if (entities.Count == 0) return Task.CompletedTask;

        var normalized = NormalizeIncludePaths(includePaths);
        if (normalized.Count == 0) return Task.CompletedTask;

        // cache plan per (TEntity, normalized paths)
        var key = new PlanCacheKey(typeof(TEntity), string.Join('\n', normalized));
        // With a List<string> as second argument this resolves to the overload taking paths and a
        // model, which builds the include tree and then calls BuildPlanCore. On a cache miss the
        // plan is built with the model of this loader's context, and later calls with the same
        // root type and path set reuse it.
        var plan = _planCache.GetOrAdd(key, _ => BuildPlan(typeof(TEntity), normalized, _db.Model));

        // A new session per call, so its identity map lives only for this load and entities
        // fetched here are not reused by the next LoadAsync.
        var session = new LoadSession(_db, _repos);
        // The batch is copied into a List<object> because plan steps handle entities as untyped
        // objects through the compiled delegates.
        return session.ExecuteAsync(entities.Cast<object>().ToList(), plan, ct);
    }

    // ------------------------ Plan build ------------------------

    private static IncludePlan BuildPlan(Type sourceClrType, IncludeTree tree)
    {
        var entityType = tree.Model.FindEntityType(sourceClrType)
                         ?? throw new InvalidOperationException($"Type '{sourceClrType.Name}' is not part of the EF model.");

        var steps = new List<NavStepPlan>();

        foreach (var (navName, subtree) in tree.Children)
        {
            // Deze repo kent alleen FK-navigaties (Agenda, Documenten, Voorstellingen)
            var nav = entityType.FindNavigation(navName)
                      ?? (INavigationBase?)entityType.FindSkipNavigation(navName)
                      ?? throw new InvalidOperationException($"Navigation '{sourceClrType.Name}.{navName}' not found in EF model.");

            if (nav is ISkipNavigation)
                throw new NotSupportedException($"Skip navigation (many-to-many) not supported by this loader: '{sourceClrType.Name}.{navName}'.");

            var efNav = (INavigation)nav;

            var targetClrType = efNav.TargetEntityType.ClrType;

            var childPlan = subtree.Children.Count == 0
                ? IncludePlan.Empty(targetClrType, tree.Model)
                : BuildPlan(targetClrType, subtree);

            // resolve EF properties in the entity *model* (no reflection needed for keys)
            var sourcePk = RequireSingleGuidKey(entityType);
            var targetPk = RequireSingleGuidKey(efNav.TargetEntityType);

            // (GetProperty is only used at plan build; runtime calls are direct delegates.)
            var navPropInfo = GetClrPropertyOrThrow(sourceClrType, navName);

            // Reference navigation (one-to-one / many-to-one): navigation has no collection
            if (!efNav.IsCollection)
            {
                // FK between source and target
                // FK may be declared on source (ForeignKey.DeclaringEntityType == source)
                // or on target (ForeignKey.PrincipalEntityType == source)
                if (efNav.ForeignKey.DeclaringEntityType == entityType)
                {
                    // Source has FK column; set source.<FK> = target.<PK>
                    var fkPropInfo = RequireSingleGuidFkProperty(efNav.ForeignKey, entityType);
                    var fkGetter = CompileNullableGuidGetter(sourceClrType, fkPropInfo);
                    var navSetter = CompileSetter(sourceClrType, navPropInfo);

                    // Get target PK getter
                    var targetPkGetter = CompileGuidGetter(targetClrType, targetPk);

                    steps.Add(new ReferenceFkOnSourcePlan(navName, targetClrType, childPlan, fkGetter, navSetter, targetPkGetter));
                }
                else
                {
                    // Target has FK column pointing back to source PK
                    var fkProp = RequireSingleGuidFkProperty(efNav.ForeignKey, efNav.TargetEntityType);
                    var principalPkGetter = CompileGuidGetter(sourceClrType, sourcePk);
                    var dependentFkGetter = CompileNullableGuidGetter(targetClrType, fkProp);
                    var navSetter = CompileSetter(sourceClrType, navPropInfo);

                    var queryDeps = GetDependentIdsQuery(targetClrType, fkProp.Name, targetPk.Name);

                    steps.Add(new ReferenceFkOnTargetPlan(navName, targetClrType, childPlan, principalPkGetter, dependentFkGetter, navSetter, queryDeps));
                }
            }
            else
            {
                // Collection navigation (one-to-many): navigation has collection
                if (efNav.ForeignKey.DeclaringEntityType != efNav.TargetEntityType)
                    throw new NotSupportedException($"Unexpected FK shape for collection '{sourceClrType.Name}.{navName}'.");

                var fkProp = RequireSingleGuidFkProperty(efNav.ForeignKey, efNav.TargetEntityType);
                var principalPkGetter = CompileGuidGetter(sourceClrType, sourcePk);
                var dependentFkGetter = CompileNullableGuidGetter(targetClrType, fkProp);
                var collWriter = BuildCollectionWriter(sourceClrType, navPropInfo, targetClrType);

                var queryDeps = GetDependentIdsQuery(targetClrType, fkProp.Name, targetPk.Name);

                steps.Add(new CollectionFkOnTargetPlan(navName, targetClrType, childPlan, principalPkGetter, dependentFkGetter, collWriter, queryDeps));
            }
        }

        return new IncludePlan(sourceClrType, tree.Model, steps);
    }

    private static IncludePlan BuildPlan(Type sourceClrType, IncludeTree tree, bool b = true)
    {
        return BuildPlan(sourceClrType, tree);
    }

    private static IncludePlan BuildPlanCore(Type sourceClrType, IncludeTree tree)
    {
        // Throws for a type that is not mapped. Through recursion this runs for the root and for
        // each navigation target level.
        var entityType = tree.Model.FindEntityType(sourceClrType)
                         ?? throw new InvalidOperationException($"Type '{sourceClrType.Name}' is not part of the EF model.");

        var steps = new List<NavStepPlan>();

        // Each child node of the include tree becomes one step in this level's plan, and that
        // node's own children become the step's child plan.
        foreach (var (navName, subtree) in tree.Children)
        {
            // Skip navigations are looked up as well, so a many-to-many name gets the specific
            // NotSupportedException below instead of a not-found error.
            var nav = entityType.FindNavigation(navName)
                      ?? (INavigationBase?)entityType.FindSkipNavigation(navName)
                      ?? throw new InvalidOperationException($"Navigation '{sourceClrType.Name}.{navName}' not found in EF model.");

            if (nav is ISkipNavigation)
                throw new NotSupportedException($"Skip navigation not supported: '{sourceClrType.Name}.{navName}'.");

            // With skip navigations ruled out, the remaining INavigationBase is a regular
            // INavigation.
            var efNav = (INavigation)nav;
            var targetClrType = efNav.TargetEntityType.ClrType;

            // Child plans are built depth first, so an invalid deeper segment throws before this
            // level's step is added. Leaf targets get an empty plan, which makes the step skip
            // recursion.
            var childPlan = subtree.Children.Count == 0
                ? IncludePlan.Empty(targetClrType, tree.Model)
                : BuildPlanCore(targetClrType, subtree);

            // Both keys must be single Guid columns even when a step shape reads only one of them,
            // so any navigation touching a composite or non-Guid key is rejected here.
            var sourcePk = RequireSingleGuidKey(entityType);
            var targetPk = RequireSingleGuidKey(efNav.TargetEntityType);
            // Looked up with public and non-public instance flags, so the navigation property may
            // have non-public accessors. It must exist as a CLR property even though EF knows the
            // navigation.
            var navPropInfo = GetClrPropertyOrThrow(sourceClrType, navName);

            if (!efNav.IsCollection)
            {
                // The FK's declaring type picks the shape. If the source holds the FK column,
                // targets are fetched directly by the FK values read from the sources; otherwise
                // the target holds the FK, and target ids must first be queried by source key.
                if (efNav.ForeignKey.DeclaringEntityType == entityType)
                {
                    // Source has FK column; set source.<FK> = target.<PK>
                    var fkPropInfo = RequireSingleGuidFkProperty(efNav.ForeignKey, entityType);
                    // The getter returns Guid? for either FK type, so required Guid FKs and
                    // optional Guid? FKs go through the same step code.
                    var fkGetter = CompileNullableGuidGetter(sourceClrType, fkPropInfo);
                    var navSetter = CompileSetter(sourceClrType, navPropInfo);
                    // Used at run time to index the fetched targets by key, so they can be matched
                    // to each source's FK value.
                    var targetPkGetter = CompileGuidGetter(targetClrType, targetPk);

                    steps.Add(new ReferenceFkOnSourcePlan(navName, targetClrType, childPlan, fkGetter, navSetter, targetPkGetter));
                }
                else
                {
                    // Target has FK column pointing back to source PK
                    var fkProp = RequireSingleGuidFkProperty(efNav.ForeignKey, efNav.TargetEntityType);
                    // The dependents' FK points at the source's key. This getter reads it from
                    // each principal, both to build the query filter and to match results back.
                    var principalPkGetter = CompileGuidGetter(sourceClrType, sourcePk);
                    var dependentFkGetter = CompileNullableGuidGetter(targetClrType, fkProp);
                    var navSetter = CompileSetter(sourceClrType, navPropInfo);

                    // Passing a fourth argument selects the bound query delegate, which takes only
                    // the context, the principal ids and a token.
                    var queryDeps = GetDependentIdsQuery(targetClrType, fkProp.Name, targetPk.Name, true);

                    steps.Add(new ReferenceFkOnTargetPlan(navName, targetClrType, childPlan, principalPkGetter, dependentFkGetter, navSetter, queryDeps));
                }
            }
            else
            {
                // For a collection navigation EF places the FK on the target entity. Any other
                // shape throws here instead of being loaded.
                if (efNav.ForeignKey.DeclaringEntityType != efNav.TargetEntityType)
                    throw new NotSupportedException($"Unexpected FK shape for collection '{sourceClrType.Name}.{navName}'.");

                var fkProp = RequireSingleGuidFkProperty(efNav.ForeignKey, efNav.TargetEntityType);
                var principalPkGetter = CompileGuidGetter(sourceClrType, sourcePk);
                var dependentFkGetter = CompileNullableGuidGetter(targetClrType, fkProp);
                // The writer is built for the property's concrete collection type and decides
                // whether to replace the collection or refill it.
                var collWriter = BuildCollectionWriter(sourceClrType, navPropInfo, targetClrType);

                // Resolves to GetBoundDependentIdsQuery, which compiles a delegate with fkName and
                // pkName bound as constants.
                var queryDeps = GetDependentIdsQuery(targetClrType, fkProp.Name, targetPk.Name, true);

                steps.Add(new CollectionFkOnTargetPlan(navName, targetClrType, childPlan, principalPkGetter, dependentFkGetter, collWriter, queryDeps));
            }
        }

        return new IncludePlan(sourceClrType, tree.Model, steps);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, IReadOnlyList<string> normalizedPaths)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, IReadOnlyList<string> normalizedPaths, bool b = true)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, bool b, bool __)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, IReadOnlyList<string> normalizedPaths, IModel model)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, IModel model)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    private static IncludePlan BuildPlan(Type rootClrType, IncludeTree tree, IReadOnlyList<string> normalizedPaths, DbContext db)
    {
        return BuildPlanCore(rootClrType, tree);
    }

    /// <summary>
    /// The overload LoadAsync reaches: it merges the normalized paths into an include tree over the
    /// given model and builds the plan from the root node.
    /// </summary>
    private static IncludePlan BuildPlan(Type rootClrType, IReadOnlyList<string> normalizedPaths, IModel model)
    {
        return BuildPlanCore(rootClrType, IncludeTree.Build(normalizedPaths, model));
    }

    // ------------------------ EF model helpers ------------------------

    private static IProperty RequireSingleGuidKey(IEntityType entityType)
    {
        // Keyless entities throw here. Composite and non-Guid keys throw below, because every
        // lookup and identity-map entry in this loader is a single Guid.
        var pk = entityType.FindPrimaryKey()
                 ?? throw new InvalidOperationException($"Entity '{entityType.ClrType.Name}' has no primary key.");

        if (pk.Properties.Count != 1)
            throw new NotSupportedException($"Entity '{entityType.ClrType.Name}' must have a single-column PK.");

        var prop = pk.Properties[0];
        // An entity with an int key, for example, throws with a message naming the found type,
        // Int32.
        if (prop.ClrType != typeof(Guid))
            throw new NotSupportedException($"Entity '{entityType.ClrType.Name}' PK must be Guid, found {prop.ClrType.Name}.");

        return prop;
    }

    private static PropertyInfo RequireSingleGuidFkProperty(IForeignKey fk, IEntityType declaringType)
    {
        // Composite FKs are rejected because every step reads exactly one Guid per entity to match
        // principals with dependents.
        if (fk.Properties.Count != 1)
            throw new NotSupportedException($"FK '{fk.DeclaringEntityType.ClrType.Name}->{fk.PrincipalEntityType.ClrType.Name}' must be single-column.");

        var efProp = fk.Properties[0];
        // Checks that the FK is declared on the side the calling branch expects. Each branch
        // passes the source or target entity type it assumes holds the column.
        if (fk.DeclaringEntityType != declaringType)
            throw new InvalidOperationException($"FK property '{efProp.Name}' is not on expected declaring type '{declaringType.ClrType.Name}'.");

        var clr = efProp.ClrType;
        // Both Guid and Guid? are accepted; the nullable getter later turns either one into Guid?.
        if (clr != typeof(Guid) && clr != typeof(Guid?))
            throw new NotSupportedException($"FK '{declaringType.ClrType.Name}.{efProp.Name}' must be Guid/Guid?, found {clr.Name}.");

        // Use reflection metadata ONLY at plan build; we compile getters from it.
        if (efProp.PropertyInfo is null)
            throw new NotSupportedException($"Shadow FK '{declaringType.ClrType.Name}.{efProp.Name}' is not supported (needs CLR property).");

        return efProp.PropertyInfo;
    }

    // ------------------------ Reflection -> cached compiled delegates ------------------------

    private static PropertyInfo GetClrPropertyOrThrow(Type declaring, string name) =>
        declaring.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        ?? throw new InvalidOperationException($"CLR property '{declaring.Name}.{name}' not found.");

    private static Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> GetDependentIdsQuery(Type dependentClrType, string fkName, string pkName)
    {
        var key = (dependentClrType, fkName, pkName);
        var del = _dependentIdsQueryCache.GetOrAdd(key, _ =>
        {
            // Create typed delegate bound to generic method instantiation
            var m = typeof(EfGraphLoader).GetMethod(nameof(QueryDependentIdsByFkAsync), BindingFlags.Static | BindingFlags.NonPublic)!;
            var gm = m.MakeGenericMethod(dependentClrType);
            return gm.CreateDelegate(typeof(Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>>), null);
        });

        return (Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>>)del;
    }

    /// <summary>
    /// Finds the primary keys of all TDependent rows whose FK equals one of the principal ids, in
    /// one database query. The property names arrive as strings, so a single generic method serves
    /// every dependent type.
    /// </summary>
    private static async Task<List<Guid>> QueryDependentIdsByFkAsync<TDependent>(
        DbContext db,
        IReadOnlyCollection<Guid> principalIds,
        CancellationToken ct,
        string fkName,
        string pkName)
        where TDependent : class
    {
        // Build and reuse expression pipeline OK (this is query shaping, per-call data differs)
        var ids = principalIds is Guid[] arr ? arr : principalIds.ToArray();

        // No change tracking is needed because only key values are selected. The entities
        // themselves are fetched afterwards through the repository.
        var set = db.Set<TDependent>().AsNoTracking();

        // EF.Property reads the FK and key by name inside the query, Contains over the id array
        // becomes a membership filter in SQL, and Distinct removes repeats in the database. For
        // example, principal ids P1 and P2 with three child rows yield those three child keys.
        return await set
            .Where(e => ids.Contains(EF.Property<Guid>(e, fkName)))
            .Select(e => EF.Property<Guid>(e, pkName))
            .Distinct()
            .ToListAsync(ct);
    }

    /// <summary>
    /// GetMethod is given the full five-parameter signature so the exact generic definition is
    /// picked, then closed over the dependent type.
    /// </summary>
    private static Delegate CreateBoundDependentIdsQueryDelegate(Type dependentClrType, string fkName, string pkName)
    {
        // compile: (db, ids, ct) => QueryDependentIdsByFkAsync<Dependent>(db, ids, ct, fkName, pkName)
        var m = typeof(EfGraphLoader)
            .GetMethod(nameof(QueryDependentIdsByFkAsync), BindingFlags.Static | BindingFlags.NonPublic, null,
                new[] { typeof(DbContext), typeof(IReadOnlyCollection<Guid>), typeof(CancellationToken), typeof(string), typeof(string) }, null)!
            .MakeGenericMethod(dependentClrType);

        var pDb = Expression.Parameter(typeof(DbContext), "db");
        var pIds = Expression.Parameter(typeof(IReadOnlyCollection<Guid>), "ids");
        var pCt = Expression.Parameter(typeof(CancellationToken), "ct");

        var call = Expression.Call(m,
            pDb,
            pIds,
            pCt,
            Expression.Constant(fkName),
            Expression.Constant(pkName));

        // The lambda exposes only db, ids and ct. The string constants tie each compiled delegate
        // to one FK and key pair, which is why both names are part of the cache key.
        var lambda = Expression.Lambda<Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>>>(call, pDb, pIds, pCt);
        return lambda.Compile();
    }

    private static Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> GetBoundDependentIdsQuery(Type dependentClrType, string fkName, string pkName)
    {
        var key = (dependentClrType, fkName, pkName);
        // Under contention GetOrAdd may run the factory more than once, but only one compiled
        // delegate is stored and returned to every caller.
        var del = _dependentIdsQueryCache.GetOrAdd(key, _ => CreateBoundDependentIdsQueryDelegate(dependentClrType, fkName, pkName));
        return (Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>>)del;
    }

    /// <summary>
    /// Chosen by callers that pass a fourth argument; it returns the cached bound delegate from
    /// GetBoundDependentIdsQuery.
    /// </summary>
    private static Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> GetDependentIdsQuery(Type dependentClrType, string fkName, string pkName, bool b = true)
    {
        return GetBoundDependentIdsQuery(dependentClrType, fkName, pkName);
    }

    /// <summary>
    /// Shadow properties have no CLR PropertyInfo, so no compiled getter can be built for them.
    /// </summary>
    private static Func<object, Guid> CompileGuidGetter(Type declaringType, IProperty efProperty)
    {
        if (efProperty.PropertyInfo is null)
            throw new NotSupportedException("Shadow property not supported: " + declaringType.Name + "." + efProperty.Name);
        return CompileGuidGetter(declaringType, efProperty.PropertyInfo);
    }

    private static Func<object, Guid> CompileGuidGetter(Type declaringType, PropertyInfo prop)
    {
        // Checked before compiling, so each type and property pair is normally compiled once. Two
        // threads racing here may both compile; TryAdd keeps the first, and each thread returns an
        // equivalent delegate.
        var key = (declaringType, prop.Name);
        if (_getterCache.TryGetValue(key, out var existing))
            return (Func<object, Guid>)existing;

        var objParam = Expression.Parameter(typeof(object), "obj");
        // The getter takes object so steps can read keys without generic types. The Convert casts
        // to the declaring type and throws InvalidCastException for an object of another type.
        var cast = Expression.Convert(objParam, declaringType);
        var member = Expression.Property(cast, prop);

        // Only an exact Guid property is accepted; a Guid? key or FK has to go through the
        // nullable getter instead.
        if (prop.PropertyType != typeof(Guid))
            throw new NotSupportedException("Expected Guid property: " + declaringType.Name + "." + prop.Name);

        var lambda = Expression.Lambda<Func<object, Guid>>(member, objParam).Compile();
        _getterCache.TryAdd(key, lambda);
        return lambda;
    }

    private static Func<object, Guid?> CompileNullableGuidGetter(Type declaringType, PropertyInfo prop)
    {
        // The question-mark suffix keeps this getter apart in the shared cache from a Guid getter
        // for the same property. That getter has a different delegate type and would fail the cast
        // above.
        var key = (declaringType, prop.Name + "?");
        if (_getterCache.TryGetValue(key, out var existing))
            return (Func<object, Guid?>)existing;

        var objParam = Expression.Parameter(typeof(object), "obj");
        var cast = Expression.Convert(objParam, declaringType);
        var member = Expression.Property(cast, prop);

        Expression body;
        // A non-nullable Guid is widened to Guid?, so callers test HasValue in one way. A Guid?
        // property is returned unchanged.
        if (prop.PropertyType == typeof(Guid))
            body = Expression.Convert(member, typeof(Guid?));
        else if (prop.PropertyType == typeof(Guid?))
            body = member;
        else
            throw new NotSupportedException("Expected Guid/Guid? property: " + declaringType.Name + "." + prop.Name);

        var lambda = Expression.Lambda<Func<object, Guid?>>(body, objParam).Compile();
        _getterCache.TryAdd(key, lambda);
        return lambda;
    }

    /// <summary>
    /// Builds an (obj, value) assignment through casts, so steps can put a loaded entity or null
    /// into a navigation without knowing either type.
    /// </summary>
    private static Action<object, object?> CompileSetter(Type declaringType, PropertyInfo prop)
    {
        var key = (declaringType, prop.Name);
        if (_setterCache.TryGetValue(key, out var existing))
            return (Action<object, object?>)existing;

        var objParam = Expression.Parameter(typeof(object), "obj");
        var valParam = Expression.Parameter(typeof(object), "value");

        var cast = Expression.Convert(objParam, declaringType);
        var member = Expression.Property(cast, prop);

        // A navigation with no set accessor, not even a private one, cannot be assigned, so
        // building the plan fails.
        if (prop.SetMethod is null)
            throw new NotSupportedException("Property has no setter: " + declaringType.Name + "." + prop.Name);

        // Convert value to the property CLR type
        var valueCast = Expression.Convert(valParam, prop.PropertyType);

        // Casting the object value to the property type lets null pass for reference-typed
        // navigations. An entity of the wrong type throws InvalidCastException when the setter
        // runs.
        var assign = Expression.Assign(member, valueCast);

        var lambda = Expression.Lambda<Action<object, object?>>(assign, objParam, valParam).Compile();
        _setterCache.TryAdd(key, lambda);
        return lambda;
    }

    /// <summary>
    /// Reflection closes the generic helper over the owner, item and property types once, while the
    /// plan is built. The delegate it returns takes an untyped owner and item list.
    /// </summary>
    private static Action<object, IReadOnlyList<object>> BuildCollectionWriter(Type declaringType, PropertyInfo prop, Type itemType)
    {
        var m = typeof(EfGraphLoader)
            .GetMethod(nameof(BuildCollectionWriterGeneric), BindingFlags.Static | BindingFlags.NonPublic)!
            .MakeGenericMethod(declaringType, itemType, prop.PropertyType);

        // Invoke returns the delegate built by the generic method. An exception thrown inside that
        // method reaches the caller wrapped in TargetInvocationException.
        return (Action<object, IReadOnlyList<object>>)m.Invoke(null, new object[] { prop })!;
    }

    private static Action<object, IReadOnlyList<object>> BuildCollectionWriterGeneric<TDecl, TItem, TProp>(PropertyInfo prop)
        where TDecl : class
    {
        // Only properties typed as ICollection<TItem> or a subtype are accepted, such as
        // ICollection<T>, IList<T>, List<T> or HashSet<T>. A property typed IEnumerable<T> throws
        // here.
        if (!typeof(ICollection<TItem>).IsAssignableFrom(typeof(TProp)))
            throw new NotSupportedException($"Collection property '{typeof(TDecl).Name}.{prop.Name}' must be assignable to ICollection<{typeof(TItem).Name}>.");

        // Getter and setter go through PropertyInfo at run time. The getter is used only when the
        // property has no setter.
        Func<object, ICollection<TItem>> getter = o => (ICollection<TItem>)prop.GetValue(o)!;

        Action<object, ICollection<TItem>>? setter = null;
        // Any set accessor counts, including a private one, and its presence switches the writer
        // to replace mode.
        if (prop.SetMethod != null)
            setter = (o, v) => prop.SetValue(o, v);

        // The new collection is a List<TItem> where the property takes one, else a HashSet<TItem>
        // (a set property), else a new TProp.
        Func<int, ICollection<TItem>> newCollection = typeof(TProp).IsAssignableFrom(typeof(List<TItem>)) ? count => new List<TItem>(count)
            : typeof(TProp).IsAssignableFrom(typeof(HashSet<TItem>)) ? count => new HashSet<TItem>(count)
            : _ => (ICollection<TItem>)Activator.CreateInstance<TProp>()!;

        // When the property has a setter, a new collection replaces it. Otherwise the existing
        // instance is cleared and refilled; if it is null, nothing is written.
        return (owner, items) =>
        {
            // For example, a List<T> property with a setter receives a new List sized to the item
            // count, so two items give a fresh two-element list and the owner no longer refers to
            // the old collection object.
            if (setter != null)
            {
                var list = newCollection(items.Count);
                // Each item is cast to TItem, which throws for an object of another type.
                foreach (var x in items) list.Add((TItem)x);
                setter(owner, list);
                return;
            }

            // Without a setter the owner's existing collection instance is reused, so any other
            // reference to that instance sees the new contents.
            var current = getter(owner);
            if (current is null) return;

            // Clearing first means items from an earlier load are replaced, not appended to.
            current.Clear();
            foreach (var x in items) current.Add((TItem)x);
        };
    }

    // ------------------------ Normalization ------------------------

    private static List<string> NormalizeIncludePaths(IEnumerable<string> includePaths)
    {
        // Trims, drops null or blank entries, collapses a double dot to one, removes duplicates
        // and sorts ordinally. So a space-prefixed Voorstellingen.Spots plus Agenda twice becomes
        // Agenda, Voorstellingen.Spots, and the same set in any order gives the same cache key.
        // Replace makes one left-to-right pass, so A...B becomes A..B, and the tree builder's
        // empty-entry removal still splits that into A and B.
        return includePaths
            .Select(p => p?.Trim())
            .Where(p => !string.IsNullOrWhiteSpace(p))
            .Select(p => p!.Replace("..", ".", StringComparison.Ordinal))
            .Distinct(StringComparer.Ordinal)
            .OrderBy(p => p, StringComparer.Ordinal)
            .ToList();
    }

    // ------------------------ Load session (batching + identity map) ------------------------

    private sealed class LoadSession
    {
        /// <summary>
        /// The session's identity map is a plain Dictionary. Steps are awaited one after another,
        /// so only one step reads or writes it at a time.
        /// </summary>
        private readonly DbContext _db;
        private readonly IRepoProvider _repos;

        // per entity type: Id -> instance
        private readonly Dictionary<Type, Dictionary<Guid, object>> _loadedByType = new();

        public LoadSession(DbContext db, IRepoProvider repos)
        {
            _db = db;
            _repos = repos;
        }

        /// <summary>
        /// Exposed so steps run their dependent-id queries on the same context the session was
        /// created with.
        /// </summary>
        public DbContext Db => _db;

        public async Task ExecuteAsync(IReadOnlyList<object> entities, IncludePlan plan, CancellationToken ct)
        {
            // Returns for an empty batch or a leaf plan. This is also where the recursion from
            // steps into child plans stops.
            if (entities.Count == 0 || plan.Steps.Count == 0) return;

            // Steps run in sequence, each awaited, because they share the identity map and the
            // DbContext, and a DbContext does not support concurrent operations.
            foreach (var step in plan.Steps)
                await step.ExecuteAsync(this, entities, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the entities of entityType for the given ids, asking the repository only for ids
        /// not already in this session's map.
        /// </summary>
        public async Task<IReadOnlyList<object>> LoadByIdsAsync(Type entityType, IReadOnlyCollection<Guid> ids, CancellationToken ct)
        {
            if (ids.Count == 0) return Array.Empty<object>();

            if (!_loadedByType.TryGetValue(entityType, out var map))
            {
                map = new Dictionary<Guid, object>();
                _loadedByType[entityType] = map;
            }

            // For example, if ids are A, B and C and an earlier step already loaded A, only B and
            // C are passed to GetByIds.
            var missing = ids.Where(id => !map.ContainsKey(id)).Distinct().ToArray();
            if (missing.Length > 0)
            {
                var repoObj = _repos.GetRepo(entityType);
                // The invoker comes from the static cache, so the reflection lookup and expression
                // compilation happen once per entity and repository type.
                var invoker = _repoInvokerCache.GetOrAdd((entityType, repoObj.GetType()), static k => RepoInvoker.Create(k.Entity, k.Repo));

                var loaded = await invoker.GetByIds(repoObj, missing, ct).ConfigureAwait(false);

                // Each fetched item is keyed by its own primary key. The map stays correct even
                // when the repository returns items in another order, or fewer items than
                // requested.
                var pkProp = RequirePkPropertyInfo(_db.Model, entityType);
                var pkGetter = CompileGuidGetter(entityType, pkProp);

                foreach (var item in loaded)
                {
                    var id = pkGetter(item);
                    // Assigning through the indexer means that if the repository returns the same
                    // key twice, the last instance is kept.
                    map[id] = item;
                }
            }

            // Preserve caller order
            var result = new List<object>(ids.Count);
            // Results follow the order of ids, and ids the repository did not return are left out,
            // so the result can be shorter than ids. An id repeated in ids appears twice.
            foreach (var id in ids)
                if (map.TryGetValue(id, out var item))
                    result.Add(item);

            return result;
        }

        private static PropertyInfo RequirePkPropertyInfo(IModel model, Type entityClrType)
        {
            var et = model.FindEntityType(entityClrType) ?? throw new InvalidOperationException($"Type '{entityClrType.Name}' is not part of EF model.");
            var pk = RequireSingleGuidKey(et);
            if (pk.PropertyInfo is null) throw new NotSupportedException($"Shadow PK not supported for '{entityClrType.Name}'.");
            return pk.PropertyInfo;
        }
    }

    // ------------------------ Step plans ------------------------

    private abstract class NavStepPlan
    {
        protected NavStepPlan(string name, Type targetClrType, IncludePlan childPlan)
        {
            Name = name;
            TargetClrType = targetClrType;
            ChildPlan = childPlan;
        }

        public string Name { get; }
        public Type TargetClrType { get; }
        public IncludePlan ChildPlan { get; }

        /// <summary>
        /// Loads this navigation for every principal in the batch, writes the results into the
        /// principals, then runs ChildPlan on the loaded targets.
        /// </summary>
        public abstract Task ExecuteAsync(LoadSession session, IReadOnlyList<object> principals, CancellationToken ct);
    }

    private sealed class ReferenceFkOnSourcePlan : NavStepPlan
    {
        /// <summary>
        /// Reads the FK on the source entity; null and Guid.Empty both mean there is no reference
        /// to load.
        /// </summary>
        private readonly Func<object, Guid?> _fkGetter;
        private readonly Action<object, object?> _navSetter;
        private readonly Func<object, Guid> _targetPkGetter;

        public ReferenceFkOnSourcePlan(
            string name,
            Type targetClrType,
            IncludePlan childPlan,
            Func<object, Guid?> fkGetter,
            Action<object, object?> navSetter,
            Func<object, Guid> targetPkGetter) : base(name, targetClrType, childPlan)
        {
            _fkGetter = fkGetter;
            _navSetter = navSetter;
            _targetPkGetter = targetPkGetter;
        }

        public override async Task ExecuteAsync(LoadSession session, IReadOnlyList<object> principals, CancellationToken ct)
        {
            // For example, FK values A, A, null and Guid.Empty give the id list [A], so one row is
            // requested and both sources holding A receive the same instance.
            var ids = principals
                .Select(_fkGetter)
                .Where(x => x.HasValue && x.Value != Guid.Empty)
                .Select(x => x!.Value)
                .Distinct()
                .ToArray();

            var loaded = await session.LoadByIdsAsync(TargetClrType, ids, ct).ConfigureAwait(false);

            // Keys are unique here because the requested ids were distinct and the session returns
            // one instance per id.
            var byId = loaded.ToDictionary(_targetPkGetter, x => x);

            foreach (var p in principals)
            {
                var fk = _fkGetter(p);
                // Every source is written, so a source whose FK is missing or was not returned has
                // its navigation set to null, replacing any earlier value.
                if (fk.HasValue && byId.TryGetValue(fk.Value, out var nav))
                    _navSetter(p, nav);
                else
                    _navSetter(p, null);
            }

            // Recursion runs over the loaded targets, once per distinct target, not once per
            // source that refers to it.
            if (ChildPlan.Steps.Count > 0 && loaded.Count > 0)
                await session.ExecuteAsync(loaded, ChildPlan, ct).ConfigureAwait(false);
        }
    }

    private sealed class ReferenceFkOnTargetPlan : NavStepPlan
    {
        private readonly Func<object, Guid> _principalPkGetter;
        private readonly Func<object, Guid?> _dependentFkGetter;
        private readonly Action<object, object?> _navSetter;
        /// <summary>
        /// Compiled query that returns target keys whose FK points at one of the given principal
        /// keys.
        /// </summary>
        private readonly Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> _dependentIdsQuery;

        public ReferenceFkOnTargetPlan(
            string name,
            Type targetClrType,
            IncludePlan childPlan,
            Func<object, Guid> principalPkGetter,
            Func<object, Guid?> dependentFkGetter,
            Action<object, object?> navSetter,
            Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> dependentIdsQuery) : base(name, targetClrType, childPlan)
        {
            _principalPkGetter = principalPkGetter;
            _dependentFkGetter = dependentFkGetter;
            _navSetter = navSetter;
            _dependentIdsQuery = dependentIdsQuery;
        }

        public override async Task ExecuteAsync(LoadSession session, IReadOnlyList<object> principals, CancellationToken ct)
        {
            var principalIds = principals.Select(_principalPkGetter).Distinct().ToArray();
            if (principalIds.Length == 0) return;

            // Two round trips: the query finds dependent keys by FK, then the session fetches
            // those entities through the repository, skipping keys it already holds.
            var depIds = await _dependentIdsQuery(session.Db, principalIds, ct).ConfigureAwait(false);
            depIds = depIds.Distinct().ToList();

            var loaded = await session.LoadByIdsAsync(TargetClrType, depIds, ct).ConfigureAwait(false);

            var byPrincipal = new Dictionary<Guid, object>();
            foreach (var dep in loaded)
            {
                var fk = _dependentFkGetter(dep);
                // If several targets point at the same principal, the first in the loaded order is
                // kept and the others are not assigned. Null and Guid.Empty FK values are skipped.
                if (fk is { } fkValue && fkValue != Guid.Empty && !byPrincipal.ContainsKey(fkValue))
                    byPrincipal[fkValue] = dep;
            }

            foreach (var p in principals)
            {
                var pk = _principalPkGetter(p);
                // A principal with no matching target gets null, so a stale value from an earlier
                // load is cleared.
                if (byPrincipal.TryGetValue(pk, out var single))
                    _navSetter(p, single);
                else
                    _navSetter(p, null);
            }

            // Child paths below a one-to-one navigation run on all loaded targets together, as one
            // batch.
            if (ChildPlan.Steps.Count > 0 && loaded.Count > 0)
                await session.ExecuteAsync(loaded, ChildPlan, ct).ConfigureAwait(false);
        }
    }

    private sealed class CollectionFkOnTargetPlan : NavStepPlan
    {
        private readonly Func<object, Guid> _principalPkGetter;
        private readonly Func<object, Guid?> _dependentFkGetter;
        private readonly Action<object, IReadOnlyList<object>> _collectionWriter;
        private readonly Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> _dependentIdsQuery;

        public CollectionFkOnTargetPlan(
            string name,
            Type targetClrType,
            IncludePlan childPlan,
            Func<object, Guid> principalPkGetter,
            Func<object, Guid?> dependentFkGetter,
            Action<object, IReadOnlyList<object>> collectionWriter,
            Func<DbContext, IReadOnlyCollection<Guid>, CancellationToken, Task<List<Guid>>> dependentIdsQuery) : base(name, targetClrType, childPlan)
        {
            _principalPkGetter = principalPkGetter;
            _dependentFkGetter = dependentFkGetter;
            _collectionWriter = collectionWriter;
            _dependentIdsQuery = dependentIdsQuery;
        }

        public override async Task ExecuteAsync(LoadSession session, IReadOnlyList<object> principals, CancellationToken ct)
        {
            // Principal keys are deduplicated, so the query filter holds each key once even if the
            // same principal appears twice in the batch.
            var principalIds = principals.Select(_principalPkGetter).Distinct().ToArray();
            if (principalIds.Length == 0) return;

            var depIds = await _dependentIdsQuery(session.Db, principalIds, ct).ConfigureAwait(false);
            depIds = depIds.Distinct().ToList();

            var loaded = await session.LoadByIdsAsync(TargetClrType, depIds, ct).ConfigureAwait(false);

            // An empty list is seeded for every principal key, so principals without children
            // still get an empty collection written.
            var groups = new Dictionary<Guid, List<object>>(principalIds.Length);
            foreach (var id in principalIds) groups[id] = new List<object>();

            foreach (var dep in loaded)
            {
                var fk = _dependentFkGetter(dep);
                // Dependents whose FK is null, or points at a key outside this batch, are dropped.
                if (fk is { } fkValue && groups.TryGetValue(fkValue, out var list))
                    list.Add(dep);
            }

            foreach (var p in principals)
            {
                var pk = _principalPkGetter(p);
                // For example, principals P1 and P2 with children c1 and c2 whose FK is P1: P1
                // gets c1 and c2, and P2 gets an empty collection. A principal that appears twice
                // receives the same items both times.
                if (groups.TryGetValue(pk, out var children))
                    _collectionWriter(p, children);
                else
                    _collectionWriter(p, Array.Empty<object>());
            }

            // Deeper paths such as Voorstellingen.Stukken continue here, with all children of all
            // principals loaded as one batch.
            if (ChildPlan.Steps.Count > 0 && loaded.Count > 0)
                await session.ExecuteAsync(loaded, ChildPlan, ct).ConfigureAwait(false);
        }
    }

    // ------------------------ Include tree + plan models ------------------------

    private sealed class IncludeTree
    {
        /// <summary>
        /// Ordinal comparison makes segment names case-sensitive, so they must match the navigation
        /// names exactly as EF and the CLR type declare them.
        /// </summary>
        public Dictionary<string, IncludeTree> Children { get; } = new(StringComparer.Ordinal);
        public IModel Model { get; }

        private IncludeTree(IModel model) => Model = model;

        public static IncludeTree Build(IReadOnlyList<string> paths)
        {
            // Always throws; a tree can only be built together with a model.
            throw new InvalidOperationException("Use IncludeTree.Build(paths, model) overload.");
        }

        public static IncludeTree Build(IReadOnlyList<string> paths, IModel model)
        {
            var root = new IncludeTree(model);
            foreach (var p in paths)
            {
                // Voorstellingen.Stukken and Voorstellingen.Spots share one Voorstellingen node
                // with two children, so that navigation is loaded once for both paths. Empty
                // segments are dropped and each segment is trimmed.
                var parts = p.Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                var node = root;
                foreach (var part in parts)
                {
                    // An existing child is reused for a shared prefix, which is how overlapping
                    // paths merge.
                    if (!node.Children.TryGetValue(part, out var child))
                    {
                        child = new IncludeTree(model);
                        node.Children.Add(part, child);
                    }
                    node = child;
                }
            }
            return root;
        }
    }

    private sealed class IncludePlan
    {
        public Type SourceClrType { get; }
        public IModel Model { get; }
        /// <summary>
        /// An empty Steps list marks a leaf; steps check its count before recursing into a child
        /// plan.
        /// </summary>
        public IReadOnlyList<NavStepPlan> Steps { get; }

        public IncludePlan(Type sourceClrType, IModel model, IReadOnlyList<NavStepPlan> steps)
        {
            SourceClrType = sourceClrType;
            Model = model;
            Steps = steps;
        }

        public static IncludePlan Empty(Type sourceClrType, IModel model) => new(sourceClrType, model, Array.Empty<NavStepPlan>());
    }

    /// <summary>
    /// Record struct equality compares the root type and the newline-joined path string, which lets
    /// the plan cache match repeated calls.
    /// </summary>
    private readonly record struct PlanCacheKey(Type RootType, string Normalized);

    // ------------------------ Repo invoker ------------------------

    /// <summary>
    /// Represents a compiled repository method invoker that delegates to various batch-loading method
    /// signatures.
    /// </summary>
    /// <remarks>RepoInvoker is used to standardize access to repository methods across different
    /// repository patterns, such as synchronous, asynchronous, and cancellation-aware APIs. All compiled methods
    /// always return Task&lt;IReadOnlyList&lt;object&gt;&gt;. Callers do not need to be aware of the specific entity or
    /// method signature used internally.</remarks>
    private sealed class RepoInvoker
    {
        /// <summary>
        /// Takes the repository as object, the ids and a token, and returns the fetched entities as
        /// a list of objects. The token is not passed on when the chosen overload has only the ids
        /// parameter.
        /// </summary>
        public required Func<object, IEnumerable<Guid>, CancellationToken, Task<IReadOnlyList<object>>> GetByIds { get; init; }

        /// <summary>
        /// Builds one compiled call to GetByIds for an entity type. The result is cached per entity
        /// and repository type in _repoInvokerCache, and the repository object is cast to its own
        /// type on every call.
        /// </summary>
        public static RepoInvoker Create(Type entityClrType, Type repoType)
        {
            // Find candidates
            var candidates = repoType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(m => m.Name == nameof(Repo<object>.GetByIds))
                .ToArray();

            // Candidates are matched by method name among the public and non-public instance
            // methods of the repository type.
            if (candidates.Length == 0)
                throw new InvalidOperationException($"Method '{nameof(Repo<object>.GetByIds)}' not found on {repoType.Name}.");

            // Accepted shapes:
            // 1) Task<List<T>> GetByIds(IEnumerable<Guid> ids, CancellationToken ct = default)
            // 2) Task<IReadOnlyList<T>> GetByIds(IEnumerable<Guid> ids, CancellationToken ct = default)
            // 3) Task<IEnumerable<T>> GetByIds(...)
            // 4) Task<IReadOnlyList<T>> GetByIds(IEnumerable<Guid> ids)
            // 5) Task<List<T>> GetByIds(IEnumerable<Guid> ids)
            // 6) Sync List<T> / IEnumerable<T> returns
            static bool IsSupported(MethodInfo mi)
            {
                var ps = mi.GetParameters();
                // Accepts one IEnumerable<Guid> parameter, optionally followed by a
                // CancellationToken. The match is exact, so a List<Guid> or Guid[] parameter does
                // not qualify. Return types are checked later, when the call is adapted.
                if (!(ps.Length is 1 or 2)) return false;
                if (ps[0].ParameterType != typeof(IEnumerable<Guid>)) return false;
                if (ps.Length == 2 && ps[1].ParameterType != typeof(CancellationToken)) return false;
                return true;
            }

            // The first qualifying overload in reflection order is used.
            var method = candidates.FirstOrDefault(IsSupported);
            if (method is null)
                throw new InvalidOperationException($"No supported '{nameof(Repo<object>.GetByIds)}' overload found on {repoType.Name}.");

            var repoParam = Expression.Parameter(typeof(object), "repo");
            var idsParam = Expression.Parameter(typeof(IEnumerable<Guid>), "ids");
            var ctParam = Expression.Parameter(typeof(CancellationToken), "ct");

            // The repository arrives as object and is cast to its concrete type inside the
            // compiled lambda.
            var repoCast = Expression.Convert(repoParam, repoType);

            Expression call;
            // For a one-parameter overload the ct argument is not passed, so cancellation does not
            // reach that repository call.
            if (method.GetParameters().Length == 1)
                call = Expression.Call(repoCast, method, idsParam);
            else
                call = Expression.Call(repoCast, method, idsParam, ctParam);

            // Adapt return to Task<IReadOnlyList<object>>
            var adapted = AdaptReturnToTaskOfObjectList(entityClrType, method.ReturnType, call);

            var lambda = Expression.Lambda<Func<object, IEnumerable<Guid>, CancellationToken, Task<IReadOnlyList<object>>>>(adapted, repoParam, idsParam, ctParam);
            // Compiled once per cache key; each later call invokes GetByIds directly, without
            // reflection.
            var compiled = lambda.Compile();

            return new RepoInvoker { GetByIds = compiled };
        }

        /// <summary>
        /// Wraps the call so every accepted shape yields Task&lt;IReadOnlyList&lt;object&gt;&gt;.
        /// Task-returning shapes are awaited and copied; synchronous shapes are copied and wrapped
        /// in a completed task.
        /// </summary>
        private static Expression AdaptReturnToTaskOfObjectList(Type entityClrType, Type returnType, Expression call)
        {
            // Async: Task<T> where T is List<E>, IReadOnlyList<E>, IEnumerable<E>
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(Task<>))
            {
                // The type argument of the Task decides which cast helper wraps the awaited
                // result.
                var inner = returnType.GetGenericArguments()[0];

                if (inner.IsGenericType && inner.GetGenericTypeDefinition() == typeof(List<>))
                {
                    // async (t) => { var list = await task; return list.Cast<object>().ToList(); }
                    return Expression.Call(
                        typeof(RepoInvoker).GetMethod(nameof(CastTaskList), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(entityClrType),
                        call);
                }

                if (inner.IsGenericType && inner.GetGenericTypeDefinition() == typeof(IReadOnlyList<>))
                {
                    return Expression.Call(
                        typeof(RepoInvoker).GetMethod(nameof(CastTaskReadOnlyList), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(entityClrType),
                        call);
                }

                if (inner.IsGenericType && inner.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    return Expression.Call(
                        typeof(RepoInvoker).GetMethod(nameof(CastTaskEnumerable), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(entityClrType),
                        call);
                }

                // A Task of any other type, such as Task<T[]>, is rejected while the invoker is
                // being built.
                throw new NotSupportedException($"Unsupported Task return type: {returnType}.");
            }

            // Sync: List<T>
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Expression.Call(
                    typeof(RepoInvoker).GetMethod(nameof(CastSyncEnumerable), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(entityClrType),
                    call);
            }

            // Synchronous List<T> and IEnumerable<T> results both go through CastSyncEnumerable,
            // since a List<T> argument is accepted where IEnumerable<T> is expected.
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                return Expression.Call(
                    typeof(RepoInvoker).GetMethod(nameof(CastSyncEnumerable), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(entityClrType),
                    call);
            }

            // A synchronous return that is neither List<T> nor IEnumerable<T>, such as an array,
            // throws here.
            throw new NotSupportedException($"Unsupported GetByIds return type: {returnType}.");
        }

        private static async Task<IReadOnlyList<object>> CastTaskList<T>(Task<List<T>> task) where T : class
        {
            var list = await task.ConfigureAwait(false);
            // Each helper copies into a new List<object>, so the session gets its own list,
            // separate from what the repository returned.
            return list.Cast<object>().ToList();
        }

        private static async Task<IReadOnlyList<object>> CastTaskReadOnlyList<T>(Task<IReadOnlyList<T>> task) where T : class
        {
            var list = await task.ConfigureAwait(false);
            return list.Cast<object>().ToList();
        }

        private static async Task<IReadOnlyList<object>> CastTaskEnumerable<T>(Task<IEnumerable<T>> task) where T : class
        {
            var list = await task.ConfigureAwait(false);
            return list.Cast<object>().ToList();
        }

        /// <summary>
        /// The enumerable is read in full inside the call, before the completed task is returned.
        /// </summary>
        private static Task<IReadOnlyList<object>> CastSyncEnumerable<T>(IEnumerable<T> result) where T : class
            => Task.FromResult<IReadOnlyList<object>>(result.Cast<object>().ToList());
    }

    // Names the GetByIds method that the invoker looks for on each entity type's repository.
    private sealed class Repo<TEntity> where TEntity : class
    {
        /// <summary>
        /// Its signature matches the first accepted shape listed in Create.
        /// </summary>
        public Task<List<TEntity>> GetByIds(IEnumerable<Guid> ids, CancellationToken ct = default) => Task.FromResult(new List<TEntity>());
    }
}
