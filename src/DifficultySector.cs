/*
 * An entry of LevelData.sectors, a list set in the inspector. Nothing reads its contents.
 */
using System;

[Serializable]
public class DifficultySector
{
}
