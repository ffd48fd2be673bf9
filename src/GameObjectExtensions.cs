/*
 * Extension methods for reading and setting positions, parenting objects and moving one object
 * over another, in world space except where LocalZ and MoveToLocalPositionXY use the local
 * position. Each Component overload forwards to the component's GameObject, so callers can pass
 * either kind. The moves change x and y while keeping the object's depth, so its layering stays as
 * it was.
 */
using UnityEngine;

/// <summary>
/// Shorthands for placing objects on the table: coordinates, parenting, and depth.
/// </summary>
public static class GameObjectExtensions {
    public static float GetX(this GameObject gameObject) {
        return gameObject.transform.position.x;
    }

    public static float GetY(this GameObject gameObject) {
        return gameObject.transform.position.y;
    }

    public static float GetZ(this GameObject gameObject) {
        return gameObject.transform.position.z;
    }

    public static float GetX(this Component component) {
        return component.gameObject.GetX();
    }

    public static float GetY(this Component component) {
        return component.gameObject.GetY();
    }

    public static float GetZ(this Component component) {
        return component.gameObject.GetZ();
    }

    public static void SetX(this GameObject gameObject, float x) {
        var position = gameObject.transform.position;
        // Transform.position comes back as a copy, so a new vector is assigned with only x
        // changed; y and z are kept.
        gameObject.transform.position = new Vector3(x, position.y, position.z);
    }

    /// <summary>
    /// Sets world depth; unlike the getters it has no Get prefix and takes the value to set.
    /// </summary>
    public static void Z(this GameObject gameObject, float z) {
        var position = gameObject.transform.position;
        gameObject.transform.position = new Vector3(position.x, position.y, z);
    }

    public static void Z(this Component component, float z) {
        component.gameObject.Z(z);
    }

    public static void LocalZ(this GameObject gameObject, float z) {
        var position = gameObject.transform.localPosition;
        gameObject.transform.localPosition = new Vector3(position.x, position.y, z);
    }

    public static void Parent(this GameObject gameObject, GameObject parent) {
        // With worldPositionStays false the local position, rotation and scale are kept, so the
        // object takes its place relative to the new parent: local (10,0,0) under a parent at
        // (100,0,0) ends at world (110,0,0).
        gameObject.transform.SetParent(parent.transform, false);
    }

    public static void Parent(this GameObject gameObject, Component parent) {
        gameObject.Parent(parent.gameObject);
    }

    public static void Parent(this Component component, GameObject parent) {
        component.gameObject.Parent(parent);
    }

    public static void Parent(this Component component, Component parent) {
        component.gameObject.Parent(parent.gameObject);
    }

    /// <summary>
    /// Moves the object over the target's position, keeping its own depth.
    /// </summary>
    public static void MoveAbovePosition(this GameObject gameObject, GameObject target) {
        var position = target.transform.position;
        // Example: an object at z -5 moved over a target at (3,4,0) ends at (3,4,-5).
        gameObject.transform.position = new Vector3(position.x, position.y, gameObject.GetZ());
    }

    public static void MoveAbovePosition(this GameObject gameObject, Component target) {
        gameObject.MoveAbovePosition(target.gameObject);
    }

    public static void MoveAbovePosition(this Component component, GameObject target) {
        component.gameObject.MoveAbovePosition(target);
    }

    public static void MoveAbovePosition(this Component component, Component target) {
        component.gameObject.MoveAbovePosition(target.gameObject);
    }

    public static void MoveToLocalPositionXY(this GameObject gameObject, Vector3 position) {
        // Only x and y of the given position are used; the object's own local z stays, so depth
        // set by LocalZ survives the move.
        gameObject.transform.localPosition = new Vector3(position.x, position.y, gameObject.transform.localPosition.z);
    }

    public static void MoveToModal(this GameObject gameObject) {
        // Forwards to Ui.MoveToModal so it can be called straight on a GameObject.
        Ui.MoveToModal(gameObject);
    }
}
