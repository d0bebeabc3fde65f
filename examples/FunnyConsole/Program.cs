using System;
using System.Collections.Generic;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.ViewModels;

namespace FunnyConsole
{
    /// <summary>
    /// Plays the pages' part with Core: the splash's first-start copy, then one verb per run.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Category names and story texts are Chinese, as the favourites heading below is, and
            // UTF-8 keeps them readable on the console.
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            // Must run before any view model opens the database; the tests show a first call
            // copies the bundled funny.sdf and later calls keep the stored favourites.
            Initilizer.InitLocalDB();
            // No arguments gives the empty verb, which falls to the usage text and exit code 1.
            string verb = args.Length > 0 ? args[0] : "";
            switch (verb)
            {
                case "categories":
                    var categoryViewModel = new CategoryViewModel();
                    categoryViewModel.LoadCategory();
                    foreach (var category in categoryViewModel.Categories)
                    {
                        Console.WriteLine("{0}\t{1}\t{2}", category.CategoryID, category.Name, category.TotalCount);
                    }
                    return 0;
                case "read":
                    // int.Parse throws on a missing or non-numeric category ID, so the run ends
                    // with an exception rather than the usage text.
                    Read(int.Parse(args[1]));
                    return 0;
                case "favorite":
                    // The flag passes through as a string: the tests show "1" marks a story and
                    // "0" clears it, while "2" does not make it a favourite.
                    new ReadViewModel().DoFavorite(int.Parse(args[1]), args[2]);
                    return 0;
                case "apps":
                    var moreViewModel = new MoreViewModel();
                    moreViewModel.LoadApps();
                    foreach (var app in moreViewModel.Apps)
                    {
                        Console.WriteLine("{0}\t{1}\t{2}", app.Name, app.AppId, app.ImagePath);
                    }
                    return 0;
                case "download":
                    // A missing app ID is passed as null, which the tests show prints a failure
                    // message instead of opening a store page.
                    ZenteVioHelper.Download(args.Length > 1 ? args[1] : null);
                    return 0;
                default:
                    Console.WriteLine("usage: FunnyConsole categories | read <categoryID> | favorite <storyID> <flag> | apps | download [appId]");
                    return 1;
            }
        }

        // As ReadPage does: above 0 a category and its stories, 0 the favourites.
        private static void Read(int categoryID)
        {
            var viewModel = new ReadViewModel();
            List<Story> stories;
            // Zero or a negative ID selects the favourites.
            if (categoryID > 0)
            {
                viewModel.LoadCategory(categoryID);
                stories = viewModel.LoadStories(categoryID);
            }
            else
            {
                stories = viewModel.LoadFavorites();
                // The favourites have no category row, so one is made for the heading; with 3
                // favourites each line shows 1/3, 2/3, 3/3.
                viewModel.Category = new Category { CategoryID = 0, Name = "我的收藏", TotalCount = stories.Count };
            }
            Console.WriteLine(viewModel.Category.Name);
            for (int i = 0; i < stories.Count; i++)
            {
                Console.WriteLine("{0}/{1}\t{2}\t{3}\t{4}", i + 1, viewModel.Category.TotalCount, stories[i].StoryID, stories[i].IsFavorite, stories[i].Content);
            }
        }
    }
}
