using BranoMex.GroupsHierarchy.GroupCache;
using Xunit;

namespace Ralnetro.Tests.GroupsHierarchy
{
    public class GroupCacheTests
    {
        private class Settings
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// The server's group caches look a group up, load it on a miss, and drop it when the group
        /// changes, so the next look-up loads it again.
        /// </summary>
        [Fact]
        public void ReturnsCachedItemAndReloadsAfterInvalidation()
        {
            var cache = new GroupCache<long, CacheItem<Settings>, Settings>();
            int loads = 0;
            Settings Get(long id)
            {
                Settings value;
                if (!cache.TryGetValue(id, out value))
                {
                    loads++;
                    value = new Settings { Name = "group " + id + " load " + loads };
                    cache.Add(id, 1, value);
                }
                return value;
            }

            var first = Get(5);
            Assert.Same(first, Get(5));
            Assert.Equal(1, loads);
            Assert.True(cache.ContainsKey(5));

            cache.Remove(5);
            Settings missing;
            Assert.False(cache.TryGetValue(5, out missing));
            Assert.Null(missing);

            var reloaded = Get(5);
            Assert.NotSame(first, reloaded);
            Assert.Equal("group 5 load 2", reloaded.Name);
            Assert.Equal(1, cache.Count);
        }
    }
}
