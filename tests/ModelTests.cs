/*
 * Runs the entity context against the configured database through four tests: a full add, read,
 * update and delete cycle; query operators that the SQL writer must translate; a read of every
 * entity set; and calls to two stored functions. Each test tags its rows with a fresh GUID, so
 * rows left by earlier runs or by other tests never match its filters.
 */
using System;
using System.Collections;
using System.Data.Entity.Core;
using System.Linq;
using Model;
using Xunit;

public class ModelTests
{
    [Fact]
    public void RecordsAreAddedQueriedUpdatedAndRemoved()
    {
        var mark = Guid.NewGuid().ToString();
        // The raw insert below stores an encoded ampersand in the title and encoded tags in the
        // content, and the final assertion expects them to come back as "&" and "<b>".
        var title = mark + "&amp;";
        int id;
        using (var db = new db_ElvevanEntities())
        {
            db.Sys_User.Add(new Sys_User { UserAccount = mark, UserName = "O'Neil", CityID = 7, P_ID = 2, UserEntryTime = new DateTime(2026, 1, 2, 3, 4, 5) });
            db.Sys_User.Add(new Sys_User { UserAccount = mark, UserName = "Ann", CityID = 7, P_ID = 1 });
            db.SaveChanges();
            db.Database.ExecuteSqlCommand("INSERT INTO News (NewsTitle, NewsContent) VALUES ({0}, '&lt;b&gt;')", title);
            // Ann has P_ID 1 and O'Neil has P_ID 2, so ordering by P_ID picks Ann's id.
            id = db.Sys_User.Where(u => u.UserAccount == mark).OrderBy(u => u.P_ID).First().UserID;
        }
        using (var db = new db_ElvevanEntities())
        {
            var user = db.Sys_User.Find(id);
            Assert.Equal("Ann", user.UserName);
            user.UserName = "Anna";
            // The literal "O'Neil" goes into the SQL as a quoted constant, so this lookup depends
            // on the single quote being doubled.
            db.Sys_User.Remove(db.Sys_User.Single(u => u.UserAccount == mark && u.UserName == "O'Neil"));
            db.SaveChanges();
        }
        using (var db = new db_ElvevanEntities())
        {
            var users = db.Sys_User.Where(u => u.UserAccount == mark).ToList();
            Assert.Equal("Anna", Assert.Single(users).UserName);
            // CityID and P_ID must come back unchanged after only UserName was updated.
            Assert.Equal((7, 1), (users[0].CityID, users[0].P_ID));
            var news = db.News.Single(n => n.NewsTitle == title);
            Assert.Equal((mark + "&", "<b>"), (news.NewsTitle, news.NewsContent));
        }
    }

    [Fact]
    public void QueriesFilterSortPageAndAggregate()
    {
        var mark = Guid.NewGuid().ToString();
        var time = new DateTime(2026, 5, 6, 7, 8, 9);
        using var db = new db_ElvevanEntities();
        for (var order = 1; order <= 4; order++)
            db.Menus.Add(new Menu { MenuName = mark, Sys_order = order, MenuState = order % 2, Url = order == 4 ? null : "/" + order });
        db.News.Add(new News { NewsTitle = mark, NewsAddTime = time });
        db.SaveChanges();

        var menus = db.Menus.Where(m => m.MenuName == mark);
        // Sys_order descending gives 4,3,2,1; Skip(1) leaves 3,2,1, and Take(2) leaves 3,2.
        Assert.Equal(new int?[] { 3, 2 }, menus.OrderByDescending(m => m.Sys_order).Skip(1).Take(2).Select(m => m.Sys_order).ToArray());
        Assert.Equal(1, menus.Count(m => m.Url == null));
        // MenuState is order % 2, which gives 1,0,1,0; the rows not in state 1 are orders 2 and 4,
        // and order 4 is the only one above 3, so the count is 2.
        Assert.Equal(2, menus.Count(m => !(m.MenuState == 1) || m.Sys_order > 3));
        // State 0 holds orders 2 and 4, so count 2 and max 4; state 1 holds orders 1 and 3, so
        // count 2 and max 3.
        Assert.Equal(new[] { (0, 2, 4), (1, 2, 3) }, menus.GroupBy(m => m.MenuState).Select(g => new { g.Key, Count = g.Count(), Max = g.Max(m => m.Sys_order) })
            .OrderBy(g => g.Key).ToList().Select(g => (g.Key.Value, g.Count, g.Max.Value)));
        Assert.Equal(mark, db.News.Single(n => n.NewsAddTime == time && n.NewsTitle == mark).NewsTitle);
        // The writer has no case for Contains, so EF wraps the NotSupportedException in a
        // compilation exception.
        var unsupported = Assert.Throws<EntityCommandCompilationException>(() => menus.Any(m => m.MenuName.Contains("x")));
        Assert.IsType<NotSupportedException>(unsupported.InnerException);
    }

    [Fact]
    public void EverySetIsQueried()
    {
        using var db = new db_ElvevanEntities();
        foreach (var set in typeof(db_ElvevanEntities).GetProperties().Where(p => p.PropertyType.Name == "DbSet`1"))
            ((IEnumerable)set.GetValue(db)).Cast<object>().ToList();
    }

    [Fact]
    public void StoredFunctionsRun()
    {
        using var db = new db_ElvevanEntities();
        db.News.Add(new News { NewsTitle = "paged", NewsState = 1 });
        db.SaveChanges();
        Assert.Equal(-1, db.GetPagedRecord("News", "NewsID", "NewsID, NewsTitle", "NewsState = 1", 1, 10, "NewsID desc"));
        // The unknown column fails only when the database runs the command, so the error is an
        // execution exception, not a compilation exception.
        Assert.Throws<EntityCommandExecutionException>(() => db.GetPagedRecord("News", "NewsID", "NewsID", "NoSuchColumn = 1", 1, 10, "NewsID"));
        Assert.Equal(-1, db.sp_query_bankMoney());
    }
}
