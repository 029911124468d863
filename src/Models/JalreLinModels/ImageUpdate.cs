/*
 * Holds only the path of an image.
 */
namespace BelveDex.Models.JalreLinModels
{
    public class ImageUpdate
    {
        public string ImagePath { get; set; }
    }
}
