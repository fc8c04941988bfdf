/*
 * Loads a model file through ColladaElements.Root.Load and ColladaProcessor.Processor, collects
 * its material texture paths, and finds the longest animation length in frames at 60 per second.
 * GetModelParam returns false on any exception; texFilePathList may then be partly filled, and
 * animeFrame holds the largest frame count found before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ColladaProcessor;

namespace ModelPreviewControlLibrary
{
    public class ModelLoader
    {
        // １秒に表示するフレーム数
        public const int FramePerSecond = 60;


        // アニメーション時間取得
        public static int CalcAnimeFrame(ColladaProcessor.Animation animation)
        {
            // The last key time is treated as seconds and rounded to the nearest frame: 1.26 × 60
            // = 75.6, and adding 0.5 before flooring gives 76.
            int lastIndex = animation.KeyTimes.Count - 1;
            float lastAnimeTime = animation.KeyTimes[lastIndex];
            return (int)Math.Floor(lastAnimeTime * FramePerSecond + 0.5);
        }

        public bool GetModelParam(string filePath, List<string> texFilePathList, out int animeFrame)
        {
            animeFrame = 0;
			
            try {
                ColladaProcessor.Processor processor = new ColladaProcessor.Processor();
                ColladaElements.Root root = ColladaElements.Root.Load(filePath);
                processor.Process(root);

                List<string> loadedMaterialList = new List<string>();
                // テクスチャ
                foreach (ColladaProcessor.Material material in processor.Materials) {
                    if (!loadedMaterialList.Contains(material.Name) && (material.Texname != null)) {
                        texFilePathList.Add(material.Texname.Replace("file:///", string.Empty).Replace('/', '\\'));
                        loadedMaterialList.Add(material.Name);
                    }
                }

                // アニメー時間（最大）
                foreach (ColladaProcessor.Animation animation in processor.Animations) {
                    int animationLastKeyTimeIndex = animation.KeyTimes.Count - 1;

                    float animationTime = animation.KeyTimes[animationLastKeyTimeIndex];

                    int animationFrame = CalcAnimeFrame(animation);
                    if (animationFrame > animeFrame) {
                        animeFrame = animationFrame;
                    }
                }

                return true;

            } catch (Exception) {
                return false;
            }

        }
    }
}
