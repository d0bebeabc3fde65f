/*
 * Tests the Core view models against the isolated store, where the database file funny.sdf lives.
 * Most tests first overwrite that file with a small XML database, which the stub DataContext
 * reads, so each starts from known rows; the first test instead checks the copy of the bundled
 * file. Because every test rewrites the same file, parallel runs are turned off below. Console
 * output is captured to see what the store-page and message-box stubs would show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Text;
using Xunit;
using Zentevio.Christmas.Framework.Utils;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.ViewModels;

// The tests share the application's isolated store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZentevioChristmasFunny.Tests
{
    public class FunnyTests
    {
        /// <summary>
        /// Category 1 has two stories, category 2 one and category 3 none, and no story starts as a
        /// favourite; the attribute names match the column names the stub table reads.
        /// </summary>
        private const string SmallDatabase =
            "<Database><Categories><Row CategoryID=\"1\" Name=\"圣诞\" /><Row CategoryID=\"2\" Name=\"新年\" /><Row CategoryID=\"3\" Name=\"空\" /></Categories>" +
            "<Stories><Row StoryID=\"10\" Content=\"甲\" IsFavorite=\"0\" CategoryID=\"1\" /><Row StoryID=\"11\" Content=\"乙\" IsFavorite=\"0\" CategoryID=\"1\" />" +
            "<Row StoryID=\"20\" Content=\"丙\" IsFavorite=\"0\" CategoryID=\"2\" /></Stories></Database>";

        private static void WriteSmallDatabase()
        {
            // Replaces the whole file, so favourites set by an earlier test do not leak into the
            // next.
            IsolatedStorageFileUtils.WriteTo(Encoding.UTF8.GetBytes(SmallDatabase), "text/plain", "funny.sdf");
        }

        private static string CaptureConsole(Action action)
        {
            var original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            // Console.Out is restored in finally, so an action that throws does not leave later
            // output going into this writer.
            try { action(); } finally { Console.SetOut(original); }
            return writer.ToString();
        }

        [Fact]
        public void FirstStartCopiesTheBundledDatabaseAndLaterStartsKeepIt()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Removing the file makes the next InitLocalDB call see a first start.
                if (store.FileExists("funny.sdf")) store.DeleteFile("funny.sdf");
            }
            Initilizer.InitLocalDB();
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var copy = store.OpenFile("funny.sdf", FileMode.Open))
            {
                var bytes = new MemoryStream();
                copy.CopyTo(bytes);
                // The copy must equal, byte for byte, the Data/funny.sdf shipped beside the test
                // assembly.
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Data", "funny.sdf")), bytes.ToArray());
            }

            var storyID = new ReadViewModel().LoadStories(1).First().StoryID;
            // Marks the first story of category 1 and starts again; the favourite surviving shows
            // the second start did not copy the bundled file over the store.
            new ReadViewModel().DoFavorite(storyID, "1");
            Initilizer.InitLocalDB();
            Assert.Contains(new ReadViewModel().LoadFavorites(), s => s.StoryID == storyID);
        }

        [Fact]
        public void CategoriesCarryTheirStoryCounts()
        {
            WriteSmallDatabase();
            var viewModel = new CategoryViewModel();
            viewModel.LoadCategory();
            // Counts come from the stories per category: two, one, and zero for the category with
            // no stories.
            Assert.Equal(new[] { "圣诞:2", "新年:1", "空:0" }, viewModel.Categories.Select(c => c.Name + ":" + c.TotalCount));
        }

        [Fact]
        public void ReadingACategoryGivesItsNameCountAndOnlyItsStories()
        {
            WriteSmallDatabase();
            var viewModel = new ReadViewModel();
            viewModel.LoadCategory(1);
            Assert.Equal("圣诞", viewModel.Category.Name);
            Assert.Equal(2, viewModel.Category.TotalCount);
            // Only stories 10 and 11, not 20, belong to category 1.
            Assert.Equal(new[] { 10, 11 }, viewModel.LoadStories(1).Select(s => s.StoryID));

            viewModel.LoadCategory(99);
            // An unknown ID leaves Category null rather than throwing.
            Assert.Null(viewModel.Category);
        }

        [Fact]
        public void FavoritesFollowTheFlagAndOnlyOneCounts()
        {
            WriteSmallDatabase();
            var viewModel = new ReadViewModel();
            viewModel.DoFavorite(20, "1");
            // Flag "2" is stored but does not make story 10 a favourite; only "1" counts.
            viewModel.DoFavorite(10, "2");
            List<Story> favorites = new ReadViewModel().LoadFavorites();
            Assert.Equal(new[] { 20 }, favorites.Select(s => s.StoryID));
            Assert.Equal("丙", favorites[0].Content);
            // The flag is kept as the string "1", read back through a fresh view model.
            Assert.Equal("1", new ReadViewModel().LoadStories(2).Single().IsFavorite);

            // "0" clears the mark, leaving no favourites.
            viewModel.DoFavorite(20, "0");
            Assert.Empty(new ReadViewModel().LoadFavorites());
        }

        [Fact]
        public void OtherAppsOpenTheirStorePagesAndAMissingIdFails()
        {
            var viewModel = new MoreViewModel();
            viewModel.LoadApps();
            // Six apps, in this order.
            Assert.Equal(new[] { ZentevioConfig.APPID_TANGSHI, ZentevioConfig.APPID_SONGCI, ZentevioConfig.APPID_SHICI, ZentevioConfig.APPID_LUNYU, ZentevioConfig.APPID_SANMAO1, ZentevioConfig.APPID_WENXIAOSHUO },
                viewModel.Apps.Select(a => a.AppId));

            // The stub store task prints the ID it would open, so the captured text names the
            // requested app.
            Assert.Contains(ZentevioConfig.APPID_SONGCI, CaptureConsole(() => ZenteVioHelper.Download(ZentevioConfig.APPID_SONGCI)));
            // Null and empty IDs both show the same failure message, which the message-box stub
            // writes to the console.
            Assert.Equal("下载失败。", CaptureConsole(() => ZenteVioHelper.Download(null)).Trim());
            Assert.Equal("下载失败。", CaptureConsole(() => ZenteVioHelper.Download("")).Trim());
        }

        [Fact]
        public void SettersRaiseChangeNoticesOnlyForNewValues()
        {
            var story = new Story();
            var names = new List<string>();
            story.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            story.Content = "甲";
            // Setting the same value again raises nothing, so exactly one notice arrives, named by
            // the setter's lambda.
            story.Content = "甲";
            Assert.Equal(new[] { "Content" }, names);
        }
    }
}
