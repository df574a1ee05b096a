/*
 * Runs the entity context through a full round trip, each stage in its own short-lived context: it
 * adds two menus and a news item, lists the active menus in order, changes one menu's URL and
 * deletes the other, then checks the result and calls two stored functions. The ids are filled in
 * by the first SaveChanges, and the later contexts use them to find the same rows.
 */
using System;
using System.Linq;
using Model;

var home = new Menu { MenuName = "Home", ENMenuName = "Home", Sys_order = 2, MenuState = 1, Url = "/" };
var about = new Menu { MenuName = "About", ENMenuName = "About", Sys_order = 1, MenuState = 1, Url = "/about" };
var news = new News { NewsTitle = "Opening", NewsContent = "We are open.", NewsState = 1, NewsAddTime = DateTime.Now };
using (var db = new db_ElvevanEntities())
{
    db.Menus.Add(home);
    db.Menus.Add(about);
    db.News.Add(news);
    db.SaveChanges();
    Console.WriteLine($"stored menus {home.M_ID} and {about.M_ID}, news {news.NewsID}");
}
using (var db = new db_ElvevanEntities())
{
    // Ordering by Sys_order lists About (order 1) ahead of Home (order 2), although Home was added
    // first.
    foreach (var m in db.Menus.Where(m => m.MenuState == 1).OrderBy(m => m.Sys_order))
        Console.WriteLine($"menu {m.M_ID}: {m.MenuName} ({m.Url}), order {m.Sys_order}");
    Console.WriteLine($"menus shown: {db.Menus.Count(m => m.MenuState == 1)}");
    Console.WriteLine($"news {news.NewsID}: {db.News.Find(news.NewsID).NewsTitle}");

    var found = db.Menus.Find(about.M_ID);
    found.Url = "/about-us";
    db.Menus.Remove(db.Menus.Find(home.M_ID));
    db.SaveChanges();
}
using (var db = new db_ElvevanEntities())
{
    // The second value prints True because Find gives null for the deleted Home row.
    Console.WriteLine($"menu {about.M_ID} url now {db.Menus.Find(about.M_ID).Url}; menu {home.M_ID} removed: {db.Menus.Find(home.M_ID) == null}");
    Console.WriteLine($"GetPagedRecord: {db.GetPagedRecord("News", "NewsID", "NewsID, NewsTitle", "NewsState = 1", 1, 10, "NewsID desc")}");
    Console.WriteLine($"sp_query_bankMoney: {db.sp_query_bankMoney()}");
}
