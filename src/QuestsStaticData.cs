/*
 * Holds one quest definition with no logic: description, accept type and AccpetQuestsId,
 * completion type, count and parameter, reward type and count, and IsOverQuests.
 */
using UnityEngine;

public class QuestsStaticData {

    public int Id { get; set; }

    public string Desc { get; set; }

    public AcceptType AcceptType { get; set; }

    public int AccpetQuestsId { get; set; }

    public CompleteType CompleteType { get; set; }

    public int CompleteCount { get; set; }

    public int CompleteParam { get; set; }

    public RewardType RewardType { get; set; }

    public int RewardCount { get; set; }

    public bool IsOverQuests { get; set; }
    public QuestsStaticData() {
    }
}
