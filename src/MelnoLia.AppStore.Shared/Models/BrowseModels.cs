/*
 * Sort orders for browsing apps; Featured, as value 0, is the default.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public enum AppSortBy
{
    Featured,
    Newest,
    TopRated,
    MostDownloaded
}
