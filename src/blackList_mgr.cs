/*
 * A component that only holds a group_mgr reference assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Backtory.CloudCode;
using Backtory.CloudCode.Requests;
using ArabicSupport;
using Backtory.Core;
using Backtory.Directory;
using DG.Tweening;

public class blackList_mgr : MonoBehaviour {
    public group_mgr group_mgr_in_blackList_mgr;
}
