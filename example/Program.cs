using System;
using System.Linq;
using Model;

using (var db = new db_ElvevanEntities())
{
    db.Menus.Add(new Menu { MenuName = "Home", ENMenuName = "Home", Sys_order = 2, MenuState = 1, Url = "/" });
    db.Menus.Add(new Menu { MenuName = "About", ENMenuName = "About", Sys_order = 1, MenuState = 1, Url = "/about" });
    db.News.Add(new News { NewsTitle = "Opening", NewsContent = "We are open.", NewsState = 1, NewsAddTime = DateTime.Now });
    db.SaveChanges();

    var menus = db.Menus.Where(m => m.MenuState == 1).OrderBy(m => m.Sys_order).ToList();
    foreach (var m in menus)
        Console.WriteLine($"menu {m.M_ID}: {m.MenuName} ({m.Url}), order {m.Sys_order}");
    Console.WriteLine($"menus: {db.Menus.Count()}");

    var about = db.Menus.Find(menus[0].M_ID);
    about.Url = "/about-us";
    db.Menus.Remove(menus[1]);
    db.SaveChanges();
    Console.WriteLine($"found {about.MenuName}, url now {db.Menus.First(m => m.M_ID == about.M_ID).Url}; menus left: {db.Menus.Count()}");
    Console.WriteLine($"news: {db.News.First().NewsTitle}");

    Console.WriteLine($"GetPagedRecord: {db.GetPagedRecord("News", "NewsID", "NewsID, NewsTitle", "NewsState = 1", 1, 10, "NewsID desc")}");
    Console.WriteLine($"sp_query_bankMoney: {db.sp_query_bankMoney()}");
}
