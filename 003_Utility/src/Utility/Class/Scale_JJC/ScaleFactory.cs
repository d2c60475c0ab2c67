/*
 * Maps a scale code to a new IScale driver on each call; codes 7 and 8 both give JJC_TLD_PC.
 */
namespace Utility.Scale
{
    public class ScaleFactory
    {
        public IScale GetScale(string JJCCode)
        {
            switch (JJCCode)
            {
                case "3"://顶尖博新
                    return new JJC_DJ_PBX();
                case "4"://顶尖PSIX
                    return new JJC_DJ_PS1X();
                //两个一样的
                case "7"://托利多 PC
                    return new JJC_TLD_PC();
                case "8"://托利多 PC
                    return new JJC_TLD_PC();
                // An unknown code returns null, so callers must check the result before use.
                default:
                    return null;
            }
        }
    }
}
