/*
 * Disables parallel test runs for the assembly and makes xUnit order the test collections with
 * MainWindowLast.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Pos.Tests.MainWindowLast", "Pos.Tests")]

namespace Pos.Tests
{
    /// <summary>
    /// 主窗体的测试最后跑：FrmMain_Load 起的后台线程停不下来，之后的测试重建数据库时会和它们相撞
    /// </summary>
    public class MainWindowLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            // Stable sort: the collection named MainWindow gets key 1 and goes last, and the
            // others keep their incoming order.
            return testCollections.OrderBy(c => c.DisplayName == "MainWindow" ? 1 : 0);
        }
    }
}
