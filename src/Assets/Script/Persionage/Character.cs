/*
 * Holds a character's name, a patience value that starts at 100, and a favour score that fixed
 * bands turn into a Relationship. FavoriteDegreeIncrease changes the score and also announces the
 * change through PlayerPropertise.
 */
using System;

/// <summary>
/// 一个角色：名字、耐心，以及和玩家的关系
/// </summary>
[Serializable]
public class Character
{
    public string Name;
    /// <summary>
    /// Patience is spent by option costs in CharacterManager.OptionConsum.
    /// </summary>
    public int Patience = 100;
    public RelationshipAndFavorite relationshipAndFavorite = new RelationshipAndFavorite();

    public Character(string name)
    {
        Name = name;
    }
}

/// <summary>
/// 好感度，以及由好感度决定的关系
/// </summary>
[Serializable]
public class RelationshipAndFavorite
{
    public int FavoriteDegree;

    public int GetFavoriteDegree
    {
        get
        {
            return FavoriteDegree;
        }
    }

    public Relationship GetRelationship
    {
        get
        {
            // The bands are 20 wide: below 20 is Stranger, 20–39 Friend, 40–59 GoodFriend, 60–79
            // BestFriend, and 80 or more Lover. A score of 45 gives GoodFriend, and any negative
            // score gives Stranger.
            if (FavoriteDegree < 20)
            {
                return Relationship.Stranger;
            }
            if (FavoriteDegree < 40)
            {
                return Relationship.Friend;
            }
            if (FavoriteDegree < 60)
            {
                return Relationship.GoodFriend;
            }
            if (FavoriteDegree < 80)
            {
                return Relationship.BestFriend;
            }
            return Relationship.Lover;
        }
    }

    public void FavoriteDegreeIncrease(int value)
    {
        // The value is added as given, so a negative value lowers the score, and no bound is
        // applied.
        FavoriteDegree += value;
        PlayerPropertise.PushChange("好感度", value);
    }
}

public enum Relationship
{
    Stranger,
    Friend,
    GoodFriend,
    BestFriend,
    Lover
}
