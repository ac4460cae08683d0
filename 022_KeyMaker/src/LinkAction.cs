/*
 * Three link actions with explicit values; LegacyEnroll, being zero, is the default.
 */
namespace KeyMaker;

public enum LinkAction
{
    LegacyEnroll = 0,
    LegacySettings = 1,
    SecurityKeySettings = 2
}
