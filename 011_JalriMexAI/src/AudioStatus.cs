/*
 * Bit values that tag an audio sample as first, continuing or last.
 */
namespace JalriMex.AI
{
    public enum AudioStatus
    {
        MSP_AUDIO_SAMPLE_INIT = 0x00,
        MSP_AUDIO_SAMPLE_FIRST = 0x01,
        MSP_AUDIO_SAMPLE_CONTINUE = 0x02,
        MSP_AUDIO_SAMPLE_LAST = 0x04
    }
}
