/*
 * Holds a score with a RotateFlipMethodType; as a struct, SetResult changes only the copy it is
 * called on.
 */
namespace ZensaZa.App.Processing
{
    internal struct CompareResult
    {
        public int Score { get; set; }
        public RotateFlipMethodType RotateFlipMethodType { get; set; }

        public void SetResult(int score, RotateFlipMethodType rotateFlipMethodType)
        {
            Score = score;
            this.RotateFlipMethodType = rotateFlipMethodType;
        }
    }
}
